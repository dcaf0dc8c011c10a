/*
 * Holds one additional-service line of a delivery, filled from a DataRow by Load. All columns are
 * cast directly except PAS_SHI_Id, which passes through Util.CheckForNullInteger. A DBNull or
 * mistyped value in any other column therefore throws InvalidCastException during construction.
 */
namespace Cyritia.Main.Model.ReportData.Invoices
{
    using System;
    using System.Data;
    using Cyritia.Main.Utility;

    public class DeliveryAddService
    {
		public Int32 OFF_Id { get; set; }
		public Int32 PAS_Id { get; set; }
		public Int32 PAS_DEL_Id { get; set; }
		public Int32 PAS_SHI_Id { get; set; }
		public Int32 INR_Id { get; set; }
		public string PAS_Descr { get; set; }
		public decimal PAS_Quantity { get; set; }
		public decimal PAS_PFactorOffTime { get; set; }
		public string PAT_Name { get; set; }
		public string PAT_Descr { get; set; }

		public DeliveryAddService() { }
        public DeliveryAddService(DataRow dr)
        {
            this.Load(dr);
        }

        public void Load(DataRow dr)
        {
			this.OFF_Id = (Int32)dr["OFF_Id"];
			this.PAS_Id= (Int32)dr["PAS_Id"];
			this.PAS_DEL_Id = (Int32)dr["PAS_DEL_Id"];
			this.PAS_SHI_Id = Util.CheckForNullInteger(dr["PAS_SHI_Id"]);
			this.INR_Id = (Int32)dr["INR_Id"];
			this.PAS_Descr = (string)dr["PAS_Descr"];
			this.PAS_Quantity = (decimal)dr["PAS_Quantity"];
			this.PAS_PFactorOffTime =(decimal)dr["PAS_PFactorOffTime"];
            this.PAT_Name = (string)dr["PAT_Name"];
            this.PAT_Descr = (string)dr["PAT_Descr"];
        }
    }
}
