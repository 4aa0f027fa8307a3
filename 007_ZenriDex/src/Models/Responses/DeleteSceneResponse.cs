/*
 * Scene-deletion reply with glient and gateway ids; its data object carries only the id of the
 * deleted scene.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses {
	public class DeleteSceneResponse : BackendResponse {
		public string glientId { get; set; }
		public string gatewayId { get; set; }
		public DeleteSceneResponseData data { get; set; }
	}

	public class DeleteSceneResponseData {
		public string id { get; set; }
	}
}
