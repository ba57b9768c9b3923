/*
 * Describes one service entry as a public record with an id, a name, a status string, created and
 * processed timestamps, a TreatedBy number and a priority.
 */
namespace Models
{
    public class WindowsServiceDescription
    {
        int _id;
        string _srv_name;
        string _srv_status;
        /// <summary>
        /// Unlike the other records, these dates are DateTime values. When unset they hold
        /// DateTime.MinValue rather than null.
        /// </summary>
        System.DateTime _srv_dateCreated;
        System.DateTime _srv_dateProcessed;
        int _srv_TreatedBy;
        int _priority;

        public int id { get => _id; set => _id = value; }
        public string srv_name { get => _srv_name; set => _srv_name = value; }
        public string srv_status { get => _srv_status; set => _srv_status = value; }
        public System.DateTime srv_dateCreated { get => _srv_dateCreated; set => _srv_dateCreated = value; }
        public System.DateTime srv_dateProcessed { get => _srv_dateProcessed; set => _srv_dateProcessed = value; }
        public int srv_TreatedBy { get => _srv_TreatedBy; set => _srv_TreatedBy = value; }
        public int priority { get => _priority; set => _priority = value; }
    }
}
