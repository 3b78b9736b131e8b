/*
 * Holds the ping reply: the application version and the echoed message.
 */
namespace ZenviLor.Models.FM_Client;

public class FM_Ping
{
	public string ApplicationVersion { get; set; }
	public string Message { get; set; }
}
