/*
 * Carries a QR code URL for a receipt check request.
 */
namespace ZenviLor.Models.FM_Client;

public class QRCodeURLCheck
{
	public string QRCodeURL { get; set; }
}
