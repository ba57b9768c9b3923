/*
 * Property bag for one push send record: device token, payload text, description, send flag,
 * device type, send date text, user and inbox IDs.
 */
using System.Web;

namespace Models
{
    public class MarketingData
    {       
        public string Token { get; set; }
        public string PayLoad { get; set; }
        public string description { get; set; }
        public bool isSent { get; set; }
        public string DeviceType { get; set; }    
        public string DateSent { get; set; }
        public decimal UserID { get; set; }
        public int InboxID { get; set; }
    }
}
