/*
 * Holds one interest line on an invoice, together with the number and dates of a second invoice
 * referenced through IIN_INH_Id_Referer, all copied from a DataRow. Ids, amounts, rate and day
 * count are cast directly and throw on DBNull. The from and until dates and the referenced number
 * and dates go through Util helpers that return a LocalDate or a string.
 */
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class InvoiceInterest
    {
        public int OFF_Id;
        public int IIN_Id;
        public int IIN_INH_Id;
        public int IIN_INH_Id_Referer;

        public decimal IIN_Amount_Standard;
        public decimal IIN_Amount_Customer;
        public decimal IIN_InterestRate;
        public int IIN_Days;
        public decimal IIN_RemainingAmount;

        public NodaTime.LocalDate IIN_FromDate;
        public NodaTime.LocalDate IIN_UntilDate;

        public String INH_InvoiceNo_Referer;
        public NodaTime.LocalDate INH_InvoiceDate_Referer;
        public NodaTime.LocalDate INH_MaturityDate_Referer;
        public NodaTime.LocalDate INH_ValueDate_Referer;

        public InvoiceInterest()
        {

        }

        public InvoiceInterest(System.Data.DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Public and writes every field, so calling it again on an existing instance replaces all
        /// values with those of the new row.
        /// </summary>
        public void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            IIN_Id = (int)dr["IIN_Id"];
            IIN_INH_Id = (int)dr["IIN_INH_Id"];
            IIN_INH_Id_Referer = (int)dr["IIN_INH_Id_Referer"];
            IIN_Amount_Standard = (decimal)dr["IIN_Amount_Standard"];
            IIN_Amount_Customer = (decimal)dr["IIN_Amount_Customer"];
            IIN_InterestRate = (decimal)dr["IIN_InterestRate"];
            // The day count is taken as stored; it is not computed from IIN_FromDate and
            // IIN_UntilDate.
            IIN_Days = (int)dr["IIN_Days"];

            IIN_RemainingAmount = (decimal)dr["IIN_RemainingAmount"];

            IIN_FromDate = Util.CheckForNullLocalDate(dr["IIN_FromDate"]);
            IIN_UntilDate = Util.CheckForNullLocalDate(dr["IIN_UntilDate"]);

            INH_InvoiceNo_Referer = Util.CheckForNullString(dr["INH_InvoiceNo_Referer"]);
            INH_InvoiceDate_Referer = Util.CheckForNullLocalDate(dr["INH_InvoiceDate_Referer"]);
            INH_MaturityDate_Referer = Util.CheckForNullLocalDate(dr["INH_MaturityDate_Referer"]);
            INH_ValueDate_Referer = Util.CheckForNullLocalDate(dr["INH_ValueDate_Referer"]);
        }
    }
}
