/*
 * Carries a public settings record with the shared service timing fields. It holds a creation date
 * and a LastDatetreated value, both as strings, and two booleans for NotificationReport and
 * AmbassadorReport.
 */
namespace Models
{
    public class StatsGenerator_Config
    {
        decimal _ID;
        int _srv_minutesToNotifyMaintenance;
        int _srv_MsTimeDelay;
        bool _srv_autoSwitch;
        string _Datecreated;
        /// <summary>
        /// LastDatetreated is text, so the caller must parse it before comparing it with other
        /// dates. It is null when unset.
        /// </summary>
        string _LastDatetreated;
        bool _NotificationReport;
        bool _AmbassadorReport;

        public decimal ID { get => _ID; set => _ID = value; }
        public int srv_minutesToNotifyMaintenance { get => _srv_minutesToNotifyMaintenance; set => _srv_minutesToNotifyMaintenance = value; }
        public int srv_MsTimeDelay { get => _srv_MsTimeDelay; set => _srv_MsTimeDelay = value; }
        public bool srv_autoSwitch { get => _srv_autoSwitch; set => _srv_autoSwitch = value; }
        public string Datecreated { get => _Datecreated; set => _Datecreated = value; }
        public string LastDatetreated { get => _LastDatetreated; set => _LastDatetreated = value; }
        public bool NotificationReport { get => _NotificationReport; set => _NotificationReport = value; }
        public bool AmbassadorReport { get => _AmbassadorReport; set => _AmbassadorReport = value; }
    }
}
