/*
 * Package ties a packaging unit to an item through unit_id and item_id and carries the unit's name
 * alongside. ICPSDataTable groups a product's name, barcode, ICPS code and label flag with all of
 * its packages.
 */
namespace ZenviLor.Models
{
    public class Package
    {
        public long id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public long unit_id { get; set; }
        public string unit_name { get; set; }
        public long item_id { get; set; }
    }

    public class ICPSDataTable
    {
        public string name { get; set; }
        public string barcode { get; set; }
        public string icps { get; set; }
        public bool label { get; set; }
        public Package[] packages { get; set; }
    }
}
