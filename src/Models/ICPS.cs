/*
 * ICPSIncome is a reply envelope whose data is typed object, so its JSON is not bound to
 * ICPSDataItem until it is converted separately. Its errors field arrives as a plain string, while
 * ICPSDataError describes one field and message pair.
 */
namespace ZenviLor.Models
{
    public class ICPSIncome
    {
        public bool success { get; set; }
        public int code { get; set; }
        public string text { get; set; }
        public object data { get; set; }
        public string errors { get; set; }
    }

    public class ICPSDataItem
    {
        public string groupCode { get; set; }
        public string classCode { get; set; }
        public string className { get; set; }
        public string productCode { get; set; }
        public string productName { get; set; }
    }

    public class ICPSDataError
    {
        public string field { get; set; }
        public string message { get; set; }
    }
}
