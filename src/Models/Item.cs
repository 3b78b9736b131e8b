/*
 * Item is a catalogue record that links a unit, a package and an ICPS code with price, VAT and
 * deletion values held as long numbers. ItemGetGs1 asks for data by barcode, and ItemGs1Income
 * wraps the reply in success, code and text fields.
 */
namespace ZenviLor.Models
{
    public class Item
    {
        public long id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        /// <summary>
        /// articul, brand and producer start as empty strings, so they are null on a new Item only
        /// if null is assigned.
        /// </summary>
        public string articul { get; set; } = "";
        public string brand { get; set; } = "";
        public string producer { get; set; } = "";
        public string barcode { get; set; }
        public long price { get; set; }
        public long deleted { get; set; }
        public long vat { get; set; }
        public bool label { get; set; }
        public string icps { get; set; }
        public ItemOwnerTypeEnum owner_type { get; set; } = ItemOwnerTypeEnum.NotSpecified; 
        
        public Unit unit { get; set; }

        public Package package { get; set; }

        public long ofd_id { get; set; }
    }

    public class ItemGetGs1
    {
        public string barcode { get; set; }
    }
    public class ItemGs1Income 
    {
        public bool success { get; set; }
        public int code { get; set; }
        public string text { get; set; }
        /// <summary>
        /// data and error are typed object, so their JSON stays untyped here and has to be
        /// converted separately before the fields of ItemGs1Data or ItemGs1Error can be read.
        /// </summary>
        public object data { get; set; }
        public object error { get; set; }
    }

    public class ItemGs1Data 
    {
        public string gtin { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string subType { get; set; }
        public string description { get; set; }
        public string companyName { get; set; }
        public string companyAddress { get; set; }
    }

    public class ItemGs1Error 
    {
        public string field { get; set; }
        public string message { get; set; }
    }
}
