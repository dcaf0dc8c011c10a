/*
 * Copies one product row of delivery report data into a plain object, with the DataRow constructor
 * calling Load to read each column by name.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.ReportData.Invoices
{
    public class DeliveryProduct
    {
        public int OFF_Id { get; set; }
        public int DPR_Id { get; set; }
        public int DPR_DEL_Id { get; set; }
        public int DPR_Quantity { get; set; }
        public string PRO_Name { get; set; }
        public string PRO_Code { get; set; }
        public string PRO_Descr { get; set; }

        public DeliveryProduct() { }

        public DeliveryProduct(DataRow dr)
        {
            Load(dr);
        }

        private void Load(DataRow dr)
        {
            OFF_Id = (int)(dr["OFF_Id"]);
            DPR_Id = (int)(dr["DPR_Id"]);
            DPR_DEL_Id = (int)(dr["DPR_DEL_Id"]);
            DPR_Quantity = (int)(dr["DPR_Quantity"]);
            // Text columns are cast with (string) rather than converted, so a DBNull product name,
            // code or description throws InvalidCastException.
            PRO_Name = (string)dr["PRO_Name"];
            PRO_Code = (string)dr["PRO_Code"];
            PRO_Descr = (string)dr["PRO_Descr"];
        }
    }
}
