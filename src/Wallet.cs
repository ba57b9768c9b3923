/*
 * Lists a wallet's owner, type and number together with caps on balance, cash-out and amounts
 * received per day, week and month.
 */
namespace Models
{
	#region "Wallet"
	public class Wallet
	{
		public int UserID { get; set; }
		public string Type { get; set; }
		public string Number { get; set; }
		public decimal MaxBalanceAmount { get; set; }
		public decimal MaxMonthlyAmountReceived { get; set; }
		public decimal MaxWeeklyAmountReceived { get; set; }
		public decimal MaxDailyAmountReceived { get; set; }
		public decimal MaxCashoutAmount { get; set; }
	}
	#endregion
}
