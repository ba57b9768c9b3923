/*
 * Links a client user to an ambassador in one public record. It carries both user identifiers plus
 * each side's name and mobile number, alongside the same Type, Status, date and cycle fields as
 * Users_Ambassadors. Nothing here checks that the two identifiers differ or match existing users.
 */
namespace Models
{
    public class Users_Ambassadors_Clients
    {
        /// <summary>
        /// Both identifiers are decimal, matching the UserID type used by the other user records.
        /// </summary>
        decimal _ClientUserID;
        decimal _AmbassadorUserID;
        string _AmbassadorName;
        string _ChildName;
        string _AmbassadorMobileNO;
        string _ChildMobileNO;
        int _Type;
        string _Status;
        string _DateAdded;
        string _DateTreated;
        int _cycle;

        public decimal ClientUserID { get => _ClientUserID; set => _ClientUserID = value; }
        public decimal AmbassadorUserID { get => _AmbassadorUserID; set => _AmbassadorUserID = value; }
        public string AmbassadorName { get => _AmbassadorName; set => _AmbassadorName = value; }
        public string ChildName { get => _ChildName; set => _ChildName = value; }
        public string AmbassadorMobileNO { get => _AmbassadorMobileNO; set => _AmbassadorMobileNO = value; }
        public string ChildMobileNO { get => _ChildMobileNO; set => _ChildMobileNO = value; }
        public int Type { get => _Type; set => _Type = value; }
        public string Status { get => _Status; set => _Status = value; }
        public string DateAdded { get => _DateAdded; set => _DateAdded = value; }
        public string DateTreated { get => _DateTreated; set => _DateTreated = value; }
        public int cycle { get => _cycle; set => _cycle = value; }
    }
}
