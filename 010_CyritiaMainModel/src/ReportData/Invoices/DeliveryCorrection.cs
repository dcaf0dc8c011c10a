/*
 * Holds one correction entry for a delivery, read from a DataRow in Load, which the DataRow
 * constructor calls. INR_Id and DCO_INR_Id come from two separate columns: the first is unboxed
 * directly and must be present, while the second passes through Util.CheckForNullInteger. The
 * comment is a direct string cast. Tax, type and lookup names go through Util helpers, so those
 * columns may be absent from a matched lookup.
 */
namespace Cyritia.Main.Model.ReportData.Invoices
{
    using System;
    using System.Data;
    using Cyritia.Main.Utility;

    public class DeliveryCorrection
    {
        public Int32 OFF_Id { get; set; }
        public Int32 DCO_Id { get; set; }
        public Int32 INR_Id { get; set; }
        public Int32 DCO_DEL_Id { get; set; }
        public Int32 DCO_INR_Id { get; set; }
        public string DCO_Comment { get; set; }
        public string CRE_Name { get; set; }
        public string CCT_Name { get; set; }
        public string CCT_Descr { get; set; }
        public string TAX_Name { get; set; }
        public string TAX_Code { get; set; }
        public decimal TAX_TaxRate { get; set; }

        public DeliveryCorrection() { }

        public DeliveryCorrection(DataRow dr)
        {
            this.Load(dr);
        }

        public void Load(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.DCO_Id = (Int32)dr["DCO_Id"];
            this.INR_Id = (Int32)dr["INR_Id"];
            this.DCO_DEL_Id = (Int32)dr["DCO_DEL_Id"];
            this.DCO_INR_Id = Util.CheckForNullInteger(dr["DCO_INR_Id"]);
            // A direct cast, so DCO_Comment must hold a non-null string; an empty comment must
            // arrive as "" rather than DBNull.
            this.DCO_Comment = (string)dr["DCO_Comment"];
            this.CRE_Name = Util.CheckForNullString(dr["CRE_Name"]);
            this.CCT_Name = Util.CheckForNullString(dr["CCT_Name"]);
            this.CCT_Descr = Util.CheckForNullString(dr["CCT_Descr"]);
            this.TAX_Name = Util.CheckForNullString(dr["TAX_Name"]);
            this.TAX_Code = Util.CheckForNullString(dr["TAX_Code"]);
            this.TAX_TaxRate = Util.CheckForNullDecimal(dr["TAX_TaxRate"]);
        }
    }
}
