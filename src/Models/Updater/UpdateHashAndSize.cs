/*
 * Holds an update file's hash and its size.
 */
namespace ZenviLor.Models.Updater;
public class UpdateHashAndSize
{
	public string hash { get; set; }
	public long size { get; set; }
}
