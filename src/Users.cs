/*
 * Holds an internal user row: a decimal UserID and Amount, plus MobileNo, Name and Account as
 * strings. The strings stay null until assigned, since nothing initializes them.
 */
namespace Models
{
    class Users
    {
        decimal _UserID;
        decimal _Amount;
        string _MobileNo;
        string _Name;
        string _Account;

        public decimal UserID { get => _UserID; set => _UserID = value; }
        public decimal Amount { get => _Amount; set => _Amount = value; }
        public string MobileNo { get => _MobileNo; set => _MobileNo = value; }
        public string Name { get => _Name; set => _Name = value; }
        public string Account { get => _Account; set => _Account = value; }
    }
}
