using System;

namespace ZenviLor.Models.Billing
{
    public class BillingErrorICPSRequest
    {
        /// <summary>
        /// Both defaults come from config at construction. date is parsed from a config string
        /// through TryToDate.
        /// </summary>
        public string tin { get; set; } = Global.Settings.Setting.GetSysConfig(vm.wz.r());
        public DateTime date { get; set; } = Global.Settings.Setting.GetSysConfig(vm.wz.jY()).TryToDate();
    }

    public class BillingErrorICPSResponse
    {
        public string tin { get; set; }
        public string icps { get; set; }
        public DateTime date { get; set; }
        public long counter { get; set; }
        public DateTime last_update { get; set; }
    }
}
