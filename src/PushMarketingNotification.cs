/*
 * Describes a pushed marketing message by subject, thread, count and type, keeping its creation
 * date as a string rather than a DateTime.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace Models
{
    public class PushMarketingNotification
    {
        public PushMarketingNotification()
        {
        }
        public decimal ID { get; set; }
        public string Subject { get; set; }
        public string ThreadID { get; set; }
        public long Count { get; set; }
        public long Type { get; set; }
        public string DateCreated { get; set; }
    }
}
