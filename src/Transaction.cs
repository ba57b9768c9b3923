/*
 * Describes one money transfer between a sender and a receiver, with party and device details,
 * amounts and charges in debit and credit currencies, timestamps, error information and
 * reconciliation flags. Its only behavior is CompareTo, which orders transactions by
 * TimeStampTreated from newest to oldest, so sorting a list of them puts the most recently treated
 * transaction first.
 */
using System;
using System.Web;

namespace Models
{
    #region "Transactions"
    public class Transaction : IComparable
    {
        public int ID { get; set; }
        public int TranID { get; set; }
        public long TranSimID { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public int SenderID { get; set; }
        public long ReceiverID { get; set; }
        public long MerchantUserID { get; set; }
        public string SenderName { get; set; }
        public string ReceiverName { get; set; }
        public string SenderAccount { get; set; }
        public string ReceiverAccount { get; set; }
        public string SenderPhone { get; set; }
        public string ReceiverPhone { get; set; }
        public string SenderLocation { get; set; }
        public string ReceiverLocation { get; set; }
        public string SenderDeviceID { get; set; }
        public string ReceiverDeviceID { get; set; }
        public string SenderDeviceModel { get; set; }
        public string ReceiverDeviceModel { get; set; }
        public string SenderToken { get; set; }
        public string ReceiverToken { get; set; }
        public string SenderBankID { get; set; }
        public string ReceiverBankID { get; set; }

        public decimal Amount { get; set; }
        public decimal Tips { get; set; }
        public string Currency { get; set; }
        public decimal PercentageFee { get; set; }
        public decimal DrAmount { get; set; }
        public decimal CrAmount { get; set; }
        public string DrCurrency { get; set; }
        public string CrCurrency { get; set; }
        public decimal Rate { get; set; }
        public decimal CrossRate { get; set; }
        public decimal DrCharge { get; set; }
        public decimal CrCharge { get; set; }
        public bool RecheckLimit { get; set; }
        public string AuthenticationCode { get; set; }
        public string Comments { get; set; }
        public int ChannelID { get; set; }

        public DateTime TimeStampCreated { get; set; }
        public DateTime TimeStampTreated { get; set; }

        public int ErrCode { get; set; }
        public string ErrDesc { get; set; }

        public string ReferenceNo { get; set; }

        public int isReconciled { get; set; }
        public int isBelowFloor { get; set; }
        public string ReasonForTransfer { get; set; }

        /// <summary>
        /// Casts obj to Transaction without checking, so an argument of another type throws
        /// InvalidCastException, and a null argument throws NullReferenceException when its
        /// timestamp is read.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A later TimeStampTreated sorts earlier: comparing 10:00 against 09:00 returns -1,
            // which puts the 10:00 transaction first and reverses the usual ascending order.
            if (TimeStampTreated > ((Transaction)obj).TimeStampTreated)
            {
                return -1;
            }
            else if (TimeStampTreated < ((Transaction)obj).TimeStampTreated)
            {
                return 1;
            }
            else
            {
                // Equal timestamps return 0, and because List.Sort is not stable, such
                // transactions may end up in any relative order.
                return 0;
            }
        }
    }

    #endregion
}
