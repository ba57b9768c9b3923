/*
 * Two data holders: a merchant's object format with string-keyed customization values, and extra
 * information text for a transaction, identified by a 64-bit ID and a receiver ID.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Models
{
    public class CustomizedMerchant
    {
        public int MerchantID { get; set; }
        public string ObjectFormat { get; set; }
        public Dictionary<string, string> AmbassadorCustomizations { get; set; }
    }

    public class TransactionsAdditionalInfo
    {
        public Int64 TranSimID { get; set; }
        public string AdditionalInfo { get; set; }
        public Int32 ReceiverID { get; set; }
    }
}
