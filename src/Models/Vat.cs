/*
 * Holds a VAT entry's id and its value, both as long.
 */
namespace ZenviLor.Models
{
    public class Vat
    {
        public long id { get; set; }
        public long value { get; set; }
    }
}
