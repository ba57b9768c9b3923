/*
 * Holds counts for a notification send, split into sent, not sent, outcome per platform and
 * unknown; nothing here keeps them consistent with Total.
 */
using System.Web;

namespace Models
{
    public class NotficationResult
    {
        public long Total { get; set; }
        public int NotSent { get; set; }
        public int Sent { get; set; }
        public int SuccessIphones { get; set; }
        public int FailedIphones { get; set; }
        public int SuccessAndroid { get; set; }
        public int FailedAndroid { get; set; }
        public int Unknown { get; set; }
    }
}
