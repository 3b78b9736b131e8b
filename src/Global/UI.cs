namespace ZenviLor.Log
{
    /// <summary>
    /// Texts of the payment dialog's messages.
    /// </summary>
    public static class UI
    {
        public const string messageBoxCaption = "Xəta";
        public const string txtCash = "Nağd";
        public const string txtCard = "Kart";
        public const string ödəniş_düzgün_deyil = "Ödəniş düzgün deyil!";
        public const string kartbrn_verilməlidir = "Kartın RRN nömrəsi verilməlidir!";
        /// <summary>
        /// xp ends with a space and ml begins with one, so text placed between them needs no
        /// spacing of its own.
        /// </summary>
        public const string xp = "Xahiş edirik, ";
        public const string ml = " məbləğini daxil edin!";
        public const string c_b_r = "Terminal seçilmədi!";
    }
}

namespace ZenviLor
{
    /// <summary>
    /// Names of the settings in sys_config that the dialogs read.
    /// </summary>
    public static class FieldName
    {
        /// <summary>
        /// These two keys come from Global.Conts, so a change there changes which setting is read
        /// here.
        /// </summary>
        public const string ingenico_enabled = Global.Conts.CONTS_INGENICO_ENABLE_KEY;
        public const string pax_enabled = Global.Conts.CONTS_PAX_ENABLE_KEY;
        public const string extera_agent_enabled = "extera_agent_enabled";
        public const string tt_terminal_enabled = "tt_terminal_enabled";
        public const string LogoBase64 = "LogoBase64";
        public const string company_logo = "company_logo";
        public const string cto_phone = "cto_phone";
    }
}
