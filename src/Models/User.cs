/*
 * Holds a user's numeric id, display name and login.
 */
namespace ZenviLor.Models
{
    public class User
    {
        public long id { get; set; }
        public string name { get; set; }
        public string login { get; set; }
    }
}
