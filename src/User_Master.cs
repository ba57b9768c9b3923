/*
 * Holds a user's identity, device model, token and display details, with the Latin-text flag
 * stored as a byte rather than a bool.
 */
using System.Web;

namespace Models
{
    public class User_Master
    {
        public string UserID { get; set; }
        public string Name { get; set; }
        public string Model { get; set; }
        public string Token { get; set; }
        public string SysName { get; set; }
        public string Gender { get; set; }
        public byte isLatinText { get; set; }
    }
}
