using System;
using System.IO;
using System.Management;
using ESCPOS_NET;
using ESCPOS_NET.Emitters;
using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Models;

namespace ZenviLor.Persistents
{
    static class PrinterPersistent
    {
        #region Printer

        private static BasePrinter Printer { get; set; }

        #endregion

        #region Port

        static string Port { get; set; } = "";

        #endregion

        #region Printer COM flag

        public static bool IsComPrinter { get; set; } = false;

        #endregion
        
        #region Methods

        /// <summary>
        /// Geting coom valud by name
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        private static string GetPrinterData(string printerName, string field)
        {
            // Printer names match case-insensitively. Returns null when no printer matches or the
            // field is empty.
            var scope = new ManagementScope(ManagementPath.DefaultPath);
            scope.Connect();

            var wmiClass = new ManagementClass("Win32_Printer");
            using (ManagementObjectCollection instances = wmiClass.GetInstances())
            {
                foreach (ManagementObject printer in instances)
                {
                    if (printer != null)
                    {
                        if (printer["Name"].ToString().ToLower().Equals(printerName.ToLower()))
                        {
                            if (!string.IsNullOrWhiteSpace(printer[field]?.ToString()))
                            {
                                return printer[field].ToString();
                            }
                        }
                    }
                }
            }

            return null;
        }

        private static bool IsComPrinterHasError()
        {
            var res = false;
            try
            {
                // Reads the current status from the serial printer. Any exception here counts as
                // an error.
                Printer.DataAvailable();

                if (System.IO.Directory.Exists(Setting.app_dir + "\\Debug"))
                {
                    try
                    {
                        File.AppendAllText(Setting.app_dir + "\\DebugPrinter.txt", $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - IsPrinterOnline:SUCCESS|do|" +
                                                                                   JsonConvert.SerializeObject(Printer.Status));
                    }
                    catch (Exception e)
                    {
                        File.AppendAllText(Setting.app_dir + "\\DebugPrinter.txt", $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - IsPrinterOnline:ERROR|do|" + e.Message + "|do|");
                    }
                }

                // A flag with no value (null) counts as an error, the same as offline, cover open
                // or paper out.
                if (Printer.Status.IsPrinterOnline.HasValue)
                {
                    if (!Printer.Status.IsPrinterOnline.Value)
                    {
                        res = true;
                    }
                }
                else
                {
                    res = true;
                }
                
                if (Printer.Status.IsCoverOpen.HasValue)
                {
                    if (Printer.Status.IsCoverOpen.Value)
                    {
                        res = true;
                    }
                }
                else
                {
                    res = true;
                }
                
                if (Printer.Status.IsPaperOut.HasValue)
                {
                    if (Printer.Status.IsPaperOut.Value)
                    {
                        res = true;
                    }
                }
                else
                {
                    res = true;
                }
            }
            catch
            {
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Status of default fiscal printer by printer name 
        /// If printer name is empty uses global printer name
        /// </summary>
        /// <param name="printerName"></param>
        /// <returns></returns>
        public static PrinterStatusEnum IsPrinterOnline(string printerName = "")
        {
            // An empty name falls back to the configured printer. If that is also empty, block
            // 704016 is raised.
            if (string.IsNullOrWhiteSpace(printerName))
            {
                printerName = Setting.GetSysConfig("printer_name");
            }
            if (string.IsNullOrWhiteSpace(printerName))
            {
                BlockPersistent.AddBlock(704016, "Default printer not set!");
                return PrinterStatusEnum.NotFound;
            }

            // COM printers are checked through the status the printer reports back, not through
            // WMI.
            if (IsComPrinter)
            {
                if (IsComPrinterHasError())
                    return PrinterStatusEnum.OffLine;

                return PrinterStatusEnum.Online;
            }
            
            var res = PrinterStatusEnum.NotFound;
            var scope = new ManagementScope(ManagementPath.DefaultPath);
            scope.Connect();
            var query = new SelectQuery("Select * From Win32_Printer");
            var wmiClass = new ManagementClass("Win32_Printer");
            var searcher = new ManagementObjectSearcher(scope, query);
            using (ManagementObjectCollection instances = wmiClass.GetInstances())
            {
                foreach (ManagementObject printer in instances)
                {
                    if (printer != null)
                    {
                        if (printer["Name"].ToString().ToLower().Equals(printerName.ToLower()))
                        {
                            // These two WMI values are treated as offline. Any other state of the
                            // matched printer counts as online.
                            if (Convert.ToInt32(printer["PrinterState"]) == 1 || (Convert.ToInt32(printer["ExtendedPrinterStatus"]) == 7))
                            {
                                res = PrinterStatusEnum.OffLine;
                            }
                            else
                            {
                                res = PrinterStatusEnum.Online;
                                
                            }
                            
                            break;
                        }
                    }
                }
            }

            // Block 704016 is raised only when the configured printer itself was not found, not
            // when another name was passed in.
            if (res == PrinterStatusEnum.NotFound && printerName == Setting.GetSysConfig("printer_name"))
            {
                BlockPersistent.AddBlock(704016, "Default printer not installed!");
            }

            return res;
        }

        /// <summary>
        /// Initialisation of fiscal printer
        /// </summary>
        public static void InitPrinter(string printerName = "")
        {
            var debug = false;
            if (Directory.Exists(Setting.app_dir + "\\Debug"))
            {
                debug = true;
            }
            
            if (string.IsNullOrWhiteSpace(printerName))
            {
                printerName = Setting.GetSysConfig("printer_name");
            }
            
            if (string.IsNullOrWhiteSpace(printerName))
            {
                if (debug)
                {
                    File.AppendAllText(Setting.app_dir + "\\DebugPrinter.txt",
                        $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - InitPrinter:NotDefined|do|");
                }

                return;
            }

            // If WMI gives no port, nothing is set up and IsComPrinter keeps its previous value.
            var portName = GetPrinterData(printerName, "PortName");
            if (string.IsNullOrWhiteSpace(portName))
            {
                return;
            }

            portName = portName.ToUpper();

            if (debug)
            {
                File.AppendAllText(Setting.app_dir + "\\DebugPrinter.txt",
                    $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - IsPrinterOnline:COM_NAME:{portName}|do|");
            }

            // Any port name containing COM is opened as a serial port, so "com3:" becomes "COM3:"
            // and the port is "COM3". Other ports leave IsComPrinter unchanged.
            if (portName.Contains("COM"))
            {
                IsComPrinter = true;
                Port = portName.Split(':')[0];
                if (debug)
                {
                    File.AppendAllText(Setting.app_dir + "\\DebugPrinter.txt",
                        $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - IsPrinterOnline:COM:{Port}|do|");
                }

                try
                {
                    Printer = new SerialPrinter(portName: Port, baudRate: 9600);
                    var e = new ESCPOS_NET.Emitters.EPSON();
                    Printer.Write(e.Initialize());
                    Printer.Write(e.Enable());
                    // Turns on automatic status back, which the status checks rely on.
                    Printer.Write(e.EnableAutomaticStatusBack());

                    // A successful start clears an open 704016 block.
                    if (BlockPersistent.GetByErrCode(704016) != null)
                    {
                        BlockPersistent.CloseBlock(704016, "And Working again!");
                    }
                }
                catch (Exception e)
                {
                    if (debug)
                    {
                        File.AppendAllText(Setting.app_dir + "\\DebugPrinter.txt",
                            $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - InitPrinter:ErrorCode:{e.Message}|do|");
                    }

                    // On failure the printer is treated as non-COM, so IsPrinterOnline falls back
                    // to WMI, and block 704016 is raised.
                    IsComPrinter = false;
                    BlockPersistent.AddBlock(704016, "Com printer is not working!");
                }
            }
        }

        /// <summary>
        /// Dispose printer instance
        /// </summary>
        public static void DisposePrinter()
        {
            // Nulls the reference, so a second call does nothing.
            if (Printer != null)
            {
                Printer.Dispose();
                Printer = null;
            }
        }

        #endregion
    }
}
