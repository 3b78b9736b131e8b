/*
 * Holds the printer settings: whether printing is on, the printer name and the sale cheque path.
 */
using System.Windows.Forms;

namespace ZenviLor.Models;
public class DeviceManagementModel
{
	public bool IsPrinterActive { get; set; }

	public string PrinterName { get; set; } = "";


	public string SaleChequePath { get; set; } = "";
}
