/*
 * Nested aggregation counts: Aggs holds tags, whose alert gives a total and an ok count.
 */
namespace ZenriDex.Models.Responses {
	public class Alert {
		public int total { get; set; }
		public int ok { get; set; }
	}

	public class Tags {
		public Alert alert { get; set; }
	}

	public class Aggs {
		public Tags tags { get; set; }
	}

}
