namespace ZenviLor.Global
{
    /// <summary>
    /// Names of the settings the acquiring page writes; the persistents read the same names
    /// (TerminalPersistent, HashPersistent).
    /// </summary>
    public static class Conts
    {
        public const string CONTS_TERMINAL_KEY = "terminal_id";
        public const string CONTS_ARCUS_PATH_KEY = "payment_systems_com";
        public const string CONTS_INGENICO_ENABLE_KEY = "payment_system_ingenico_enabled";
        public const string CONTS_INGENICO_INI_FOLDER_KEY = "payment_system_ingenico_host_ip";
        public const string CONTS_PAX_ENABLE_KEY = "payment_system_pax_enabled";
        public const string CONTS_PAX_INI_FOLDER_KEY = "payment_system_pax_host_ip";
    }

    /// <summary>
    /// Error codes of the main form's checks, each one that Models.Error knows.
    /// </summary>
    public enum ErrorCodes
    {
        CantFindAnythingWhereMustBe = 703000,
        ThisFileNotFounded = 703000,
        ArcusTerminalStatusError = 703000,
        ArcusException = 703001,
        ArcusBalanceError = 705006,
        AmountMustGreaterZero = 706000,
    }
}
