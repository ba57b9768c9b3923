/*
 * Two notification payload shapes: a flat one with title and alert text, and one that nests alert,
 * badge and sound in an aps object; both carry an ID and an inbox number.
 */
namespace Models
{
    public class PayLoadData
    {       
        public string title { get; set; }
        public string alert { get; set; }
        public string ID { get; set; }
        public int InboxID { get; set; }
    }
    public class IphonePayLoadData
    {
        public aps Aps { get; set; }
        public string ID { get; set; }
        public int InboxID { get; set; }
    }
    public class aps
    {
        public string alert { get; set; }
        public string badge { get; set; }
        public string sound { get; set; }
    }
}
