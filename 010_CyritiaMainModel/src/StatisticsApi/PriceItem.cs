/*
 * Collects one price item from a single DataRow, together with the names of the related PCU, PLI,
 * PCC, DEO and PRG records and the RCU income and cost. The DataRow constructor reads thirty-three
 * columns in property order, each through the Util helper for its type. The parameterless
 * constructor leaves ints and decimals at 0, strings null and the bool false. Ids and names come
 * from separate columns, so nothing here keeps them consistent.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class PriceItem
    {
        public int PIT_Id { get; set; }
        public int PIT_DEL_Id { get; set; }
        public string PIT_Descr { get; set; }
        /// <summary>
        /// The eight extra ids are plain strings read one by one. Adding a ninth needs a property,
        /// a constructor line and a matching column.
        /// </summary>
        public string PIT_ExtraId1 { get; set; }
        public string PIT_ExtraId2 { get; set; }
        public string PIT_ExtraId3 { get; set; }
        public string PIT_ExtraId4 { get; set; }
        public string PIT_ExtraId5 { get; set; }
        public string PIT_ExtraId6 { get; set; }
        public string PIT_ExtraId7 { get; set; }
        public string PIT_ExtraId8 { get; set; }
        public decimal PIT_Unit1Quantity { get; set; }
        public decimal PIT_Unit2Quantity { get; set; }
        public string PIT_ContractorInvoiceNo { get; set; }
        public bool PIT_ContractorInvoiceDone { get; set; }
        /// <summary>
        /// PCU_Id_1 with PCU_Name_1, and PCU_Id_2 with PCU_Name_2, are two separate id and name
        /// pairs. The numeric suffix in each column name, not the order of reading, decides which
        /// column lands in which property.
        /// </summary>
        public int PCU_Id_1 { get; set; }
        public string PCU_Name_1 { get; set; }
        public int PCU_Id_2 { get; set; }
        public string PCU_Name_2 { get; set; }
        public int PLI_Id { get; set; }
        public string PLI_Name { get; set; }
        public int PCC_Id { get; set; }
        public string PCC_Name { get; set; }
        public string PCC_Code { get; set; }
        public int PIT_DIS_Id { get; set; }
        public int RCU_Id { get; set; }
        /// <summary>
        /// Income and cost are kept apart and no margin is computed. With RCU_Income 500 and
        /// RCU_Cost 320, the caller works out the 180 itself.
        /// </summary>
        public decimal RCU_Income { get; set; }
        public decimal RCU_Cost { get; set; }
        public int PIT_PIY_Id { get; set; }
        public int RCU_RCS_Id { get; set; }
        public int DEO_Id { get; set; }
        public string DEO_Name { get; set; }
        public string PRG_Name { get; set; }


        public PriceItem()
        { }

        /// <summary>
        /// If the table lacks any of the thirty-three columns, DataRow's indexer throws
        /// ArgumentException before the object exists.
        /// </summary>
        public PriceItem(DataRow dr)
        {
            PIT_Id = Util.CheckForNullInteger(dr["PIT_Id"]);
            PIT_DEL_Id = Util.CheckForNullInteger(dr["PIT_DEL_Id"]);
            PIT_Descr = Util.CheckForNullString(dr["PIT_Descr"]);
            PIT_ExtraId1 = Util.CheckForNullString(dr["PIT_ExtraId1"]);
            PIT_ExtraId2 = Util.CheckForNullString(dr["PIT_ExtraId2"]);
            PIT_ExtraId3 = Util.CheckForNullString(dr["PIT_ExtraId3"]);
            PIT_ExtraId4 = Util.CheckForNullString(dr["PIT_ExtraId4"]);
            PIT_ExtraId5 = Util.CheckForNullString(dr["PIT_ExtraId5"]);
            PIT_ExtraId6 = Util.CheckForNullString(dr["PIT_ExtraId6"]);
            PIT_ExtraId7 = Util.CheckForNullString(dr["PIT_ExtraId7"]);
            PIT_ExtraId8 = Util.CheckForNullString(dr["PIT_ExtraId8"]);
            PIT_Unit1Quantity = Util.CheckForNullDecimal(dr["PIT_Unit1Quantity"]);
            PIT_Unit2Quantity = Util.CheckForNullDecimal(dr["PIT_Unit2Quantity"]);
            PIT_ContractorInvoiceNo = Util.CheckForNullString(dr["PIT_ContractorInvoiceNo"]);
            PIT_ContractorInvoiceDone = Util.CheckForNullBool(dr["PIT_ContractorInvoiceDone"]);
            PCU_Id_1 = Util.CheckForNullInteger(dr["PCU_Id_1"]);
            PCU_Name_1 = Util.CheckForNullString(dr["PCU_Name_1"]);
            PCU_Id_2 = Util.CheckForNullInteger(dr["PCU_Id_2"]);
            PCU_Name_2 = Util.CheckForNullString(dr["PCU_Name_2"]);
            PLI_Id = Util.CheckForNullInteger(dr["PLI_Id"]);
            PLI_Name = Util.CheckForNullString(dr["PLI_Name"]);
            PCC_Id = Util.CheckForNullInteger(dr["PCC_Id"]);
            PCC_Name = Util.CheckForNullString(dr["PCC_Name"]);
            PCC_Code = Util.CheckForNullString(dr["PCC_Code"]);
            PIT_DIS_Id = Util.CheckForNullInteger(dr["PIT_DIS_Id"]);
            RCU_Id = Util.CheckForNullInteger(dr["RCU_Id"]);
            RCU_Income = Util.CheckForNullDecimal(dr["RCU_Income"]);
            RCU_Cost = Util.CheckForNullDecimal(dr["RCU_Cost"]);
            PIT_PIY_Id = Util.CheckForNullInteger(dr["PIT_PIY_Id"]);
            RCU_RCS_Id = Util.CheckForNullInteger(dr["RCU_RCS_Id"]);
            DEO_Id = Util.CheckForNullInteger(dr["DEO_Id"]);
            DEO_Name = Util.CheckForNullString(dr["DEO_Name"]);
            PRG_Name = Util.CheckForNullString(dr["PRG_Name"]);
        }
    }
}
