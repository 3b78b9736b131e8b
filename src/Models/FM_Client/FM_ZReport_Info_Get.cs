/*
 * Carries the Z-report id used to request that report's info.
 */
namespace ZenviLor.Models.FM_Client;

public class FM_ZReport_Info_Get
{
	public long id { get; set; }
}
