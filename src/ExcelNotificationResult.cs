/*
 * Carries one row of notification delivery figures, with success and failure counts per platform
 * and their totals; nothing here computes or checks these values, so the totals are only as
 * consistent as whoever fills them.
 */
using System.Web;

namespace Models
{
    public class ExcelNotificationResult
    {
        public string Date { get; set; }
        public string Subject { get; set; }
        public string Flag { get; set; }
        public string text { get; set; }
        public long Total { get; set; }
        public double Accuracy { get; set; }
        public double Dratio { get; set; }
        public int SuccessIphones { get; set; }
        public int FailedIphones { get; set; }
        public int SuccessAndroid { get; set; }
        public int FailedAndroid { get; set; }
        public int TotalSuccess { get; set; }
        public int TotalFailed { get; set; }
        public decimal TriggerCount { get; set; }
    }
}
