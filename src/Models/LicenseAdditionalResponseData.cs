/*
 * Holds one key and value pair, both as plain strings.
 */
namespace ZenviLor.Models
{
    public class LicenseAdditionalResponseData
    {
        public string key { get; set; }
        public string value { get; set; }
    }
}
