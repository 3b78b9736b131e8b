/*
 * Holds an update's minimum FDA version and date.
 */
namespace ZenviLor.Models.Updater;
public class VCRUpdateInfo
{
		public string fda_min_version { get; set; }
		public string date { get; set; }
}
