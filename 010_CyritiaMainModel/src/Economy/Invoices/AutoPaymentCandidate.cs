/*
 * Describes one invoice row considered for automatic payment: its ids, invoice number, customer,
 * amount and a Type saying which kind of candidate it is. The DataRow constructor fills all of
 * these and chooses Type from which link columns are non-null. The parameterless constructor
 * leaves Type at None, the strings null and Amount 0.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Economy.Payment;

namespace Cyritia.Main.Model.Economy.Invoices
{
    public class AutoPaymentCandidate
    {
        public enum CandidateType
        {
            None,
            PredefinedBillAddition,
            OriginalInvoice
        }

        int _INH_Id = 0;
        public int INH_Id { get { return _INH_Id; } set { _INH_Id = value; } }
        public int IPT_Id { get; set; }
        CandidateType _type = CandidateType.None;
        public CandidateType Type { get { return _type; } set { _type = value; } }
        string _invoiceNumber = null;
        string _customerCode = null;
        string _customerName = null;
        decimal _amount = 0;
        public string CustomerCode { get { return _customerCode; } set { _customerCode = value; } }
        public string CustomerName { get { return _customerName; } set { _customerName = value; } }
        public string InvoiceNumber { get { return _invoiceNumber; } set { _invoiceNumber = value; } }
        public decimal Amount { get { return _amount; } set { _amount = value; } }

        public AutoPaymentCandidate()
        {
 
        }

        public AutoPaymentCandidate(DataRow dr)
        {
            try
            {
                _INH_Id = (int)dr["INH_Id"];
                // IPT_Id comes from the INP_IPT_Id column.
                IPT_Id = (int)dr["INP_IPT_Id"];

                // PredefinedBillAddition wins when either CUS_SUP_Id or CUS_SCO_Id is set, even if
                // INH_INH_Id_Referer is also set. A row with both of those null and a referer
                // becomes OriginalInvoice, and one with all three null is None.
                if (dr["CUS_SUP_Id"] != DBNull.Value || dr["CUS_SCO_Id"] != DBNull.Value)
                    _type = CandidateType.PredefinedBillAddition;
                else if (dr["INH_INH_Id_Referer"] != DBNull.Value)
                    _type = CandidateType.OriginalInvoice;
                else
                    _type = CandidateType.None;

                _invoiceNumber = dr["INH_InvoiceNo"].ToString();
                _amount = (decimal)dr["Amount"];
                _customerCode = dr["CUS_CustomerCode"].ToString();
                _customerName = dr["CUS_Name"].ToString();
            }
			catch
			{
                // Any exception, such as a missing column or a DBNull Amount, lands here and
                // resets Type to None. Fields assigned before the failing line keep their values:
                // a null Amount, for example, leaves the ids and invoice number set and the
                // customer fields null.
                _type = CandidateType.None;
            }
        }
    }
}
