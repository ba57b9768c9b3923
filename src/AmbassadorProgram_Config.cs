/*
 * Carries one public settings record: service timing values, a creation date kept as text,
 * Regular_ amounts and action counts for the democycle, fisrtcycle and secondcycle, demo and cycle
 * durations, Professional_ payment values, and notification flags and days. Each property reads
 * and writes its own backing field directly. Nothing checks ranges or how values relate, such as a
 * notification day falling after Regular_DemoDuration. Fields never assigned keep the defaults:
 * zero for numbers, false for flags, or null for Datecreated.
 */
namespace Models
{
    public class AmbassadorProgram_Config
    {
        decimal _ID;
        int _srv_minutesToNotifyMaintenance;
        int _srv_MsTimeDelay;
        bool _srv_autoSwitch;
        /// <summary>
        /// Datecreated is a string, not a DateTime, so the code that fills and reads it must agree
        /// on a format and do any parsing. It stays null until set.
        /// </summary>
        string _Datecreated;
        /// <summary>
        /// The amounts are decimal, so a value like 0.10 stays exact rather than drifting as binary
        /// floating point would.
        /// </summary>
        decimal _Regular_Amountdemocycle;
        decimal _Regular_Amountfisrtcycle;
        decimal _Regular_Amountsecondcycle;
        /// <summary>
        /// Each Actions field is an int count paired with the amount of the same cycle above:
        /// democycle, fisrtcycle and secondcycle.
        /// </summary>
        int _Regular_Actionsdemocycle;
        int _Regular_Actionsfisrtcycle;
        int _Regular_Actionssecondcycle;
        int _Regular_DemoDuration;
        int _Regular_CycleDuration;
        decimal _Professional_AmountPerUser;
        int _Professional_PaymentDay; 
        /// <summary>
        /// The four flags are independent booleans. Nothing here ties a Firstdemo flag to
        /// Regular_DayofFirstNotification, or a Seconddemo flag to the second day.
        /// </summary>
        bool _Regular_FirstdemoNotification;
        bool _Regular_SeconddemoNotification;
        bool _Regular_FirstdemoInbox;
        bool _Regular_SeconddemoInbox;
        int _Regular_DayofFirstNotification;
        int _Regular_DayofSecondNotification;

        /// <summary>
        /// Each property maps one-to-one to its field with no extra logic, so setting a property is
        /// the same as writing its field.
        /// </summary>
        public decimal ID { get => _ID; set => _ID = value; }
        public int srv_minutesToNotifyMaintenance { get => _srv_minutesToNotifyMaintenance; set => _srv_minutesToNotifyMaintenance = value; }
        public int srv_MsTimeDelay { get => _srv_MsTimeDelay; set => _srv_MsTimeDelay = value; }
        public bool srv_autoSwitch { get => _srv_autoSwitch; set => _srv_autoSwitch = value; }
        public string Datecreated { get => _Datecreated; set => _Datecreated = value; }
        public decimal Regular_Amountdemocycle { get => _Regular_Amountdemocycle; set => _Regular_Amountdemocycle = value; }
        public decimal Regular_Amountfisrtcycle { get => _Regular_Amountfisrtcycle; set => _Regular_Amountfisrtcycle = value; }
        public decimal Regular_Amountsecondcycle { get => _Regular_Amountsecondcycle; set => _Regular_Amountsecondcycle = value; }
        public int Regular_Actionsdemocycle { get => _Regular_Actionsdemocycle; set => _Regular_Actionsdemocycle = value; }
        public int Regular_Actionsfisrtcycle { get => _Regular_Actionsfisrtcycle; set => _Regular_Actionsfisrtcycle = value; }
        public int Regular_Actionssecondcycle { get => _Regular_Actionssecondcycle; set => _Regular_Actionssecondcycle = value; }
        public int Regular_DemoDuration { get => _Regular_DemoDuration; set => _Regular_DemoDuration = value; }
        public int Regular_CycleDuration { get => _Regular_CycleDuration; set => _Regular_CycleDuration = value; }
        public decimal Professional_AmountPerUser { get => _Professional_AmountPerUser; set => _Professional_AmountPerUser = value; }
        public int Professional_PaymentDay { get => _Professional_PaymentDay; set => _Professional_PaymentDay = value; }
        public bool Regular_FirstdemoNotification { get => _Regular_FirstdemoNotification; set => _Regular_FirstdemoNotification = value; }
        public bool Regular_SeconddemoNotification { get => _Regular_SeconddemoNotification; set => _Regular_SeconddemoNotification = value; }
        public bool Regular_FirstdemoInbox { get => _Regular_FirstdemoInbox; set => _Regular_FirstdemoInbox = value; }
        public bool Regular_SeconddemoInbox { get => _Regular_SeconddemoInbox; set => _Regular_SeconddemoInbox = value; }
        public int Regular_DayofFirstNotification { get => _Regular_DayofFirstNotification; set => _Regular_DayofFirstNotification = value; }
        public int Regular_DayofSecondNotification { get => _Regular_DayofSecondNotification; set => _Regular_DayofSecondNotification = value; }
    }
}
