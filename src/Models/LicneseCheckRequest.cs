/*
 * Describes a license check request. Every new instance reads the assembly version, the configured
 * release date, the FDA version and the current database version when it is created. Only
 * TerminalID, License and DbVersion can be set afterwards.
 */
using Newtonsoft.Json;
using ZenviLor.Global;
using ZenviLor.Persistents;
using System;
using System.Reflection;

namespace ZenviLor.Models;
public class LicneseCheckRequest
{
	public string TerminalID { get; set; }
	public string AppVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version.ToString();
	public string AppReleaseDate { get; } = ZenviLor.Global.Settings.Setting.app_date_version;
	public string FDAVersion { get; } = HashPersistent.fda_version;
	public string DbVersion { get; set; } = DataBaseUpdater.getCurrentVersion().ToString();
	public string License { get; set; }
}
