/*
 * Describes one ambassador as a public record. It holds identity and contact strings, an int Type,
 * a string Status, added and treated dates as text, a cycle number, and thresholds split into
 * Professional_ and Regular_ values. Its properties pass through to their fields without checks.
 */
namespace Models
{
    public class Users_Ambassadors
    {
        decimal _AmbassadorUserID;
        string _AmbassadorName;
        string _AmbassadorMobileNO;
        /// <summary>
        /// Type is an int and Status is a string, so this class does not fix which values are
        /// allowed.
        /// </summary>
        int _Type;
        string _Status;
        string _DateAdded;
        string _DateTreated;
        int _cycle;
        /// <summary>
        /// Professional_MinimumAmount is decimal for exact money values, while the two counts are
        /// int.
        /// </summary>
        decimal _Professional_MinimumAmount;
        int _Professional_MinimumUsers;
        int _Regular_SpecificActions;

        public decimal AmbassadorUserID { get => _AmbassadorUserID; set => _AmbassadorUserID = value; }
        public string AmbassadorName { get => _AmbassadorName; set => _AmbassadorName = value; }
        public string AmbassadorMobileNO { get => _AmbassadorMobileNO; set => _AmbassadorMobileNO = value; }
        public int Type { get => _Type; set => _Type = value; }
        public string Status { get => _Status; set => _Status = value; }
        public string DateAdded { get => _DateAdded; set => _DateAdded = value; }
        public string DateTreated { get => _DateTreated; set => _DateTreated = value; }
        public int cycle { get => _cycle; set => _cycle = value; }
        public decimal Professional_MinimumAmount { get => _Professional_MinimumAmount; set => _Professional_MinimumAmount = value; }
        public int Professional_MinimumUsers { get => _Professional_MinimumUsers; set => _Professional_MinimumUsers = value; }
        public int Regular_SpecificActions { get => _Regular_SpecificActions; set => _Regular_SpecificActions = value; }
    }
}
