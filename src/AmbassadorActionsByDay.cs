/*
 * Holds one internal record keyed by a decimal user identifier, with a description, a week number
 * and a free-text additional-info string. Its properties pass values through unchecked.
 */
namespace Models
{
    class AmbassadorActionsByDay
    {
        string _AdditionalInfo;
        decimal _UserID;
        string _Description;
        int _Weekof;

        public string AdditionalInfo { get => _AdditionalInfo; set => _AdditionalInfo = value; }
        public decimal UserID { get => _UserID; set => _UserID = value; }
        public string Description { get => _Description; set => _Description = value; }
        public int Weekof { get => _Weekof; set => _Weekof = value; }
    }
}
