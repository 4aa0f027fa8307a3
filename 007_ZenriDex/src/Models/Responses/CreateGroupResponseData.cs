/*
 * Data part of a group-creation reply, holding only the new group's id.
 */
namespace ZenriDex.Models.Responses {
	public class CreateGroupResponseData {
		public string id { get; set; }
	}
}
