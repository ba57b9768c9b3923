/*
 * Pairs a decimal user identifier with a decimal CrBalance, as an internal type without behavior.
 */
namespace Models
{
    class UserBalance
    {
        decimal _UserID;
        decimal _CrBalance;

        public decimal UserID { get => _UserID; set => _UserID = value; }
        public decimal CrBalance { get => _CrBalance; set => _CrBalance = value; }
    }
}
