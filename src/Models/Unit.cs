/*
 * Holds a unit's numeric id and its display name.
 */
namespace ZenviLor.Models
{
    public class Unit
    {
        public long id { get; set; }
        public string name { get; set; }
    }
}
