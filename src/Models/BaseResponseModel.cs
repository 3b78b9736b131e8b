/*
 * Defines a JSON-RPC style response that defaults to version "2.0", failure and id 1.
 */
namespace ZenviLor.Models;
public class BaseResponseModel
{
	public string jsonrpc { get; set; } = "2.0";
	public bool ok { get; set; } = false;
	public long id { get; set; } = 1L;
	public object result { get; set; }
}
