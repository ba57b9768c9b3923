/*
 * Stores one pushed notification's payload and thread, with its date kept as text.
 */
using System.Web;

namespace Models
{
    public class PushedNotifications
    {
        public decimal ID { get; set; }
        public string ThreadID { get; set; }
        public string Data { get; set; }
        public string DateCreated { get; set; }
    }
}
