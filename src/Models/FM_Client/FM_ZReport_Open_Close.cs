/*
 * Carries a Z-report id together with its open and close times.
 */
namespace ZenviLor.Models.FM_Client;

public class FM_ZReport_Open_Close
{
	public long id { get; set; }
	public string open_time { get; set; }
	public string close_time { get; set; }
}
