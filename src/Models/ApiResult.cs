/*
 * Holds the result of an API call: a success flag plus an untyped result payload.
 */
namespace ZenviLor.Models;

public class ApiResult
{
	public bool ok { get; set; }
	public object result { get; set; }
}
