/*
 * Holds mail server settings as plain properties, with the port stored as a decimal.
 */
using System.Web;

namespace Models
{
    public class Mail_Parameters
    {
        public decimal ID { get; set; }
        public string SMTP_IP { get; set; }
        public decimal SMTP_Port { get; set; }
        public string Mail_From { get; set; }
    }
}
