/*
 * Carries a public settings record with the same service timing fields as the other config types.
 * It adds weekly values: an amount, a number of weeks, a per-week count, a notification hour and a
 * send flag. Its properties pass straight through to their fields with no checks.
 */
namespace Models
{
    public class Ambassador_Config
    {
        decimal _ID;
        int _srv_minutesToNotifyMaintenance;
        int _srv_MsTimeDelay;
        bool _srv_autoSwitch;
        string _Datecreated;
        int _NewInteraction;
        /// <summary>
        /// AmountPerWeek is decimal, so money values stay exact.
        /// </summary>
        decimal _AmountPerWeek;
        int _NumberOfWeek;
        int _CountPerWeek;
        /// <summary>
        /// NotificationHour is a plain int, and nothing here limits its range.
        /// </summary>
        int _NotificationHour;
        bool _SendNotifications;

        public decimal ID { get => _ID; set => _ID = value; }
        public int srv_minutesToNotifyMaintenance { get => _srv_minutesToNotifyMaintenance; set => _srv_minutesToNotifyMaintenance = value; }
        public int srv_MsTimeDelay { get => _srv_MsTimeDelay; set => _srv_MsTimeDelay = value; }
        public bool srv_autoSwitch { get => _srv_autoSwitch; set => _srv_autoSwitch = value; }
        public string Datecreated { get => _Datecreated; set => _Datecreated = value; }
        public int NewInteraction { get => _NewInteraction; set => _NewInteraction = value; }
        public decimal AmountPerWeek { get => _AmountPerWeek; set => _AmountPerWeek = value; }
        public int NumberOfWeek { get => _NumberOfWeek; set => _NumberOfWeek = value; }
        public int CountPerWeek { get => _CountPerWeek; set => _CountPerWeek = value; }
        public int NotificationHour { get => _NotificationHour; set => _NotificationHour = value; }
        public bool SendNotifications { get => _SendNotifications; set => _SendNotifications = value; }
    }
}
