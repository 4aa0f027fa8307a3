/*
 * Shapes the hub's replies for Newtonsoft.Json to fill by key name: attribute history, device
 * reports, delayed actions, added devices, hub activation and connected modules. Device reports
 * nest endpoints, and endpoints nest incoming and outgoing capability maps. Attribute history
 * nests a Datum holding a Response with its docs. The Clone methods copy the outer object, at
 * most one list and the objects holding that list, so the other inner objects stay shared between
 * copy and original.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class ChildDocument
	{
		public string id { get; set; }
		public string val { get; set; }

		public int? val_sint { get; set; }
		public bool val_bool { get; set; }
		public string val_bitmap { get; set; }
		public string val_string { get; set; }
		/// <summary>
		/// val_int and val_uint are float, so integers above 16777216 lose precision: 16777217 is
		/// stored as 16777216.
		/// </summary>
		public float? val_int { get; set; }
		public float? val_uint { get; set; }
		public string val_bm { get; set; }
		public string val_enum { get; set; }
		public string val_byte { get; set; }
		public object val_json { get; set; }
		public object val_float { get; set; }

		public List<string> val_array { get;set; }

		public string video { get; set; }
		public string thumbnail { get; set; }

		public string _version_ { get; set; }
	}
    
	public class Response
	{
		public List<Doc> docs { get; set; }
		public int numFound { get; set; }
		public int start { get; set; }
	}
   	public class Datum
	{
		public Response response { get; set; }
	}

	public class AttributeReportsResponse : WebSocketResponse
	{
		public Datum data { get; set; }

		public string gatewayId { get; set; }

		public string status { get; set; }

		public AttributeReportsResponse Clone()
		{
			// MemberwiseClone copies field references only, so the next line gives the copy its
			// own Datum and Response holding a new docs list. The original keeps its list, but the
			// Doc items are shared. A null data, response or docs throws NullReferenceException.
			AttributeReportsResponse c = (AttributeReportsResponse)this.MemberwiseClone();
			c.data = new Datum { response = new Response { docs = new List<Doc>(data.response.docs.ToArray()), numFound = data.response.numFound, start = data.response.start } };
			return c;
		}
	}

	/// <summary>
	/// Newtonsoft.Json treats a dictionary subclass as a dictionary, so every JSON key becomes an
	/// entry, a groups key included; the groups property reads that entry. Outcap below leaves its
	/// groups property unset.
	/// </summary>
	public class Incap : Dictionary<string,object>
	{
		public IList<string> groups { get => TryGetValue("groups", out var value) ? value as IList<string> ?? (value as Newtonsoft.Json.Linq.JArray)?.ToObject<List<string>>() : null; set => this["groups"] = value; }

		/// <summary>
		/// The attribute's value as T, or default(T) when it is missing or does not convert.
		/// </summary>
		public T TryGetAttribute<T>(string attributeId) => Helper.Helper.TryGetAttribute<T>(this, attributeId);
	}

	public class Outcap : Dictionary<string, object>
	{
		public IList<string> groups { get; set; }
	}

	public class Endpoint
	{
		public string appVer { get; set; }
		public IList<Incap> incaps { get; set; }
		public int schedulesCount { get; set; }
		public int timersCount { get; set; }
		public string appID { get; set; }
		public int presenceCount { get; set; }
		public string endpoint { get; set; }
		public string endpointName { get; set; }
		public IList<Outcap> outcaps { get; set; }
		public string room_id { get; set; }
	}

	public class DeviceReportDatum
	{
		public DeviceReportDatum()
		{
			// Starts non-null so code can add to it at once. Newtonsoft.Json by default reuses an
			// existing list and appends the JSON items to it.
			updatedEndpointAndCluster = new List<string>();
		}
		public string id { get; set; }
		public string mac { get; set; }
		public string lqi { get; set; }
		public string dalrofenId { get; set; }
		public int genieCount { get; set; }
		public string profileId { get; set; }
		public int schedulesCount { get; set; }
		public int timersCount { get; set; }
		public int presenceCount { get; set; }
		public IDictionary<string,string> attributes { get; set; }
		public string rssi { get; set; }
		public IList<Endpoint> endpoints { get; set; }
		public string name { get; set; }
		public string status { get; set; }
		public string power { get; set; }
		public string FF01 { get; set; }
		public string FF00 { get; set; }
		public bool IsActive { get; set; }
		public string device_type { get; set; }

		public List<string> updatedEndpointAndCluster { get; set; }

		public bool IsGroup { get; set; }

		public string gatewayId { get; set; }

		/// <summary>
		/// Copies every property value of this device onto target.
		/// </summary>
		public void CopyTo(ref DeviceReportDatum target)
		{
			foreach (var property in typeof(DeviceReportDatum).GetProperties())
			{
				if (property.CanRead && property.CanWrite)
				{
					property.SetValue(target, property.GetValue(this));
				}
			}
		}

		public DeviceReportDatum Clone()
		{
			// Shallow: attributes, endpoints and updatedEndpointAndCluster stay the same
			// instances, so adding to the copy's lists also changes the original.
			return (DeviceReportDatum)this.MemberwiseClone();
		}
	}

	public class DeviceReportsResponse : WebSocketResponse
	{
		public string status { get; set; }

		public string glientId { get; set; }
		public IList<DeviceReportDatum> data { get; set; }
		public string gatewayId { get; set; }

		public DeviceReportsResponse()
		{}

		/// <summary>
		/// Builds an empty report for one hub with a ready list, so Clone and adds work before any
		/// data arrives. The parameterless constructor leaves data null.
		/// </summary>
		public DeviceReportsResponse(string gatewayId)
		{
			this.gatewayId = gatewayId;
			this.data = new List<DeviceReportDatum>();
		}

		public DeviceReportsResponse Clone()
		{
			DeviceReportsResponse c = (DeviceReportsResponse)this.MemberwiseClone();
			// Builds a new list of the same items, so adding or removing items leaves the
			// original's list alone, but edits to an item show in both. A null data makes the List
			// constructor throw ArgumentNullException.
			c.data = new List<DeviceReportDatum>(data);
			return c;
		}
	}

	public class ExtendedDelayedSourceAction
	{
		public string deviceId { get; set; }
		public string source { get; set; }
		public string gatewayId { get; set; }
		public string cmdId { get; set; }
		public int delayed { get; set; }
		public string clusterId { get; set; }
		public string endpoint { get; set; }
		public string username { get; set; }
		public string glientId { get; set; }
	}

	public class ExtendedDelayedActionResponse : WebSocketResponse
	{
		public ExtendedDelayedSourceAction sourceAction { get; set; }
		public string glientId { get; set; }
		public string status { get; set; }
		public string gatewayId { get; set; }
	}

	public class AddDeviceBroadcast : WebSocketResponse
	{
		public DeviceReportDatum data { get; set; }
		public string gatewayId { get; set; }
		public string info { get; set; }
		public string status { get; set; }
	}

	public class CheckGatewayResponse : WebSocketResponse
	{
		public string status { get; set; }
	}

	public class ActivateGatewayData
	{
		public List<Gateway> gateways { get; set; }
	}

	public class ActivateGatewayResponse : WebSocketResponse
	{
		public ActivateGatewayData data { get; set; }

		public string gatewayId { get; set; }

		public string status { get; set; }
	}

	public class ConnectedModulesResponse : WebSocketResponse
	{
		public List<ConnectedModuleData> data { get; set; }

		public string gatewayId { get; set; }

		public string glientId { get; set; }

		public string status { get; set; }
	}

	public class ConnectedModuleData
	{
		public string id { get; set; }

		public string model { get; set; }

		public string name { get; set; }

		public bool paired { get; set; }
	}
    
	public class ConectedModuleRemoveResponse : WebSocketResponse
	{
		public string status { get; set; }

		public string gatewayId { get; set; }
	}
}
