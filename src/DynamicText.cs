/*
 * A plain data holder for a piece of text tied to a form, functions, event and client type, with
 * no behavior of its own.
 */
using System.Web;

namespace Models
{
    public class DynamicText
    {
        public decimal ID { get; set; }
        public byte ClientType { get; set; }
        public string Form { get; set; }
        public string Functions { get; set; }
        public string Event { get; set; }
        public string CurrentText { get; set; }
        public byte IsLatin { get; set; }
    }
}
