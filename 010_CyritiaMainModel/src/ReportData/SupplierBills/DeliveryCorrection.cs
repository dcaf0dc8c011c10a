/*
 * Maps one row from a DataRow into typed properties; the DataRow constructor calls Load, which is
 * public and can be called again to overwrite an existing instance. The row's own id columns and
 * DCO_Comment are cast directly and must be set, while DCO_INR_Id and the CRE, CCT and TAX columns
 * go through Util helpers.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class DeliveryCorrection
    {
        // #############################################################################################
        // Properties
        // #############################################################################################
        public int OFF_Id { get; set; }
        public int DCO_Id { get; set; }
        public int INR_Id { get; set; }
        public int DCO_DEL_Id { get; set; }
        /// <summary>
        /// A separate column from INR_Id above: INR_Id is unboxed directly and required, while
        /// DCO_INR_Id is read through Util.CheckForNullInteger.
        /// </summary>
        public int DCO_INR_Id { get; set; }
        public string? DCO_Comment { get; set; }

        public string? CRE_Name { get; set; }
        public string? CCT_Name { get; set; }
        public string? CCT_Descr { get; set; }
        public string? TAX_Name { get; set; }
        public string? TAX_Code { get; set; }
        /// <summary>
        /// Non-nullable decimal read through Util.CheckForNullDecimal, so a DBNull rate arrives as
        /// whatever that helper returns rather than as null.
        /// </summary>
        public decimal TAX_TaxRate { get; set; }

        public DeliveryCorrection()
        {
        }

        public DeliveryCorrection(DataRow dr)
        {
            Load(dr);
        }

        // #############################################################################################
        // Metoder
        // #############################################################################################
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DCO_Id = (int)dr["DCO_Id"];
            INR_Id = (int)dr["INR_Id"];
            DCO_DEL_Id = (int)dr["DCO_DEL_Id"];
            DCO_INR_Id = Util.CheckForNullInteger(dr["DCO_INR_Id"]);
            DCO_Comment = (string)dr["DCO_Comment"];
            CRE_Name = Util.CheckForNullString(dr["CRE_Name"]);
            CCT_Name = Util.CheckForNullString(dr["CCT_Name"]);
            CCT_Descr = Util.CheckForNullString(dr["CCT_Descr"]);
            TAX_Name = Util.CheckForNullString(dr["TAX_Name"]);
            TAX_Code = Util.CheckForNullString(dr["TAX_Code"]);
            TAX_TaxRate = Util.CheckForNullDecimal(dr["TAX_TaxRate"]);
        }
    }
}
