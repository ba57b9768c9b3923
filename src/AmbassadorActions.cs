/*
 * Holds one internal record that pairs a decimal user identifier with a description, a week number
 * and a long-typed total, with no behavior of its own.
 */
namespace Models
{
    class AmbassadorActions
    {
        long _TotalTran;
        decimal _UserID;
        string _Description;
        int _Weekof;

        public long TotalTran { get => _TotalTran; set => _TotalTran = value; }
        public decimal UserID { get => _UserID; set => _UserID = value; }
        public string Description { get => _Description; set => _Description = value; }
        public int Weekof { get => _Weekof; set => _Weekof = value; }
    }
}
