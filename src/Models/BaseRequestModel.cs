/*
 * Defines the shape of a JSON-RPC style request, with an auth token and untyped parameters written
 * under the JSON key "params".
 */
using Newtonsoft.Json;

namespace ZenviLor.Models;
public class BaseRequestModel
{
	/// <summary>
	/// Starts empty, unlike the response and send models, which default to "2.0".
	/// </summary>
	public string jsonrpc { get; set; } = "";
	public long id { get; set; }
	public string auth { get; set; }
	public string method { get; set; }

	[JsonProperty("params")]
	public object parameters { get; set; }
}
