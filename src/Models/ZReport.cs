/*
 * ZReport holds an id with open and close dates kept as strings. BlockData adds a code and
 * descriptions, and its four text fields start empty instead of null.
 */
namespace ZenviLor.Models
{
    public class ZReport
    {
        public long id { get; set; }
        public string date_open { get; set; }
        public string date_close { get; set; }
    }

    public class BlockData 
    { 
        public long id { get; set; }
        public long code { get; set; }
        public string datetime_open { get; set; } = "";
        public string datetime_close { get; set; } = "";
        public string open_desc { get; set; } = "";
        public string close_desc { get; set; } = "";
    }
}
