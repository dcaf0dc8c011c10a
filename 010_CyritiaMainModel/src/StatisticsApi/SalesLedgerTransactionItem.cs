/*
 * Holds one flat statistics row that combines SLI_ item columns with the SLT_ columns of its
 * transaction and the labels of its ACC_, TAX_, REG_ and EU1_ to EU5_ groups. The DataRow
 * constructor copies each same-named column through the Util null-check helpers. The empty
 * constructor leaves every property at its default so the object can be filled by setters. Items
 * are gathered in ResultContainer.SalesLedgerTransactionItems.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class SalesLedgerTransactionItem
    {
        public int SLI_Id { get; set; }
        /// <summary>
        /// SLT_Id and SLT_Date are transaction values copied onto the item, so grouping items by
        /// transaction means grouping them on SLT_Id.
        /// </summary>
        public int SLT_Id { get; set; }
        public DateTime SLT_Date { get; set; }
        public int SLT_SLB_Id { get; set; }
        public int SLI_SIT_Id { get; set; }
        public int ACC_Id { get; set; }
        public string ACC_Name { get; set; }
        public string ACC_Descr { get; set; }
        /// <summary>
        /// Debet and credit are two separate decimals, each read from its own column, and this
        /// class never nets them. A balance, such as 100 debet against 40 credit giving 60, has to
        /// be worked out by the caller.
        /// </summary>
        public decimal SLI_Debet { get; set; }
        public decimal SLI_Credit { get; set; }
        public int TAX_Id { get; set; }
        public string TAX_Code { get; set; }
        public string TAX_Name { get; set; }
        /// <summary>
        /// The SLI_ link ids from here down to SLI_SBA_Id are plain ints, each copied from its own
        /// column. Nothing here checks how many of them are set on one item.
        /// </summary>
        public int SLI_INH_Id { get; set; }
        public int SLI_SBI_Id { get; set; }
        public int SLI_DEL_Id { get; set; }
        public int SLI_SHI_Id { get; set; }
        public int SLI_PAS_Id { get; set; }
        public int SLI_PEX_Id { get; set; }
        public int SLI_DEX_Id { get; set; }
        public int SLI_PIT_Id { get; set; }
        public int SLI_SBA_Id { get; set; }
        public int REG_Id { get; set; }
        public string REG_Name { get; set; }
        /// <summary>
        /// The EU1_ to EU5_ groups are five fixed id and name pairs rather than a collection.
        /// Adding a sixth means a new pair of properties plus two new column reads in the
        /// constructor.
        /// </summary>
        public int EU1_Id { get; set; }
        public string EU1_Name { get; set; }
        public int EU2_Id { get; set; }
        public string EU2_Name { get; set; }
        public int EU3_Id { get; set; }
        public string EU3_Name { get; set; }
        public int EU4_Id { get; set; }
        public string EU4_Name { get; set; }
        public int EU5_Id { get; set; }
        public string EU5_Name { get; set; }
        public string SLI_Comment { get; set; }

        /// <summary>
        /// Leaves ints and decimals at zero, SLT_Date at DateTime.MinValue and strings at null
        /// until the setters are used.
        /// </summary>
        public SalesLedgerTransactionItem()
        {
        }

        /// <summary>
        /// Every key must exist in the row's table, because the DataRow indexer throws
        /// ArgumentException for an unknown column name and the object is then never produced.
        /// </summary>
        public SalesLedgerTransactionItem(DataRow dr)
        {
            this.SLI_Id = Util.CheckForNullInteger(dr["SLI_Id"]);
            this.SLT_Id = Util.CheckForNullInteger(dr["SLT_Id"]);
            this.SLT_Date = Util.CheckForNullDate(dr["SLT_Date"]);
            this.SLT_SLB_Id = Util.CheckForNullInteger(dr["SLT_SLB_Id"]);
            this.SLI_SIT_Id = Util.CheckForNullInteger(dr["SLI_SIT_Id"]);
            this.ACC_Id = Util.CheckForNullInteger(dr["ACC_Id"]);
            this.ACC_Name = Util.CheckForNullString(dr["ACC_Name"]);
            this.ACC_Descr = Util.CheckForNullString(dr["ACC_Descr"]);
            this.SLI_Debet = Util.CheckForNullDecimal(dr["SLI_Debet"]);
            this.SLI_Credit = Util.CheckForNullDecimal(dr["SLI_Credit"]);
            this.TAX_Id = Util.CheckForNullInteger(dr["TAX_Id"]);
            this.TAX_Code = Util.CheckForNullString(dr["TAX_Code"]);
            this.TAX_Name = Util.CheckForNullString(dr["TAX_Name"]);
            this.SLI_INH_Id = Util.CheckForNullInteger(dr["SLI_INH_Id"]);
            this.SLI_SBI_Id = Util.CheckForNullInteger(dr["SLI_SBI_Id"]);
            this.SLI_DEL_Id = Util.CheckForNullInteger(dr["SLI_DEL_Id"]);
            this.SLI_SHI_Id = Util.CheckForNullInteger(dr["SLI_SHI_Id"]);
            this.SLI_PAS_Id = Util.CheckForNullInteger(dr["SLI_PAS_Id"]);
            this.SLI_PEX_Id = Util.CheckForNullInteger(dr["SLI_PEX_Id"]);
            this.SLI_DEX_Id = Util.CheckForNullInteger(dr["SLI_DEX_Id"]);
            this.SLI_PIT_Id = Util.CheckForNullInteger(dr["SLI_PIT_Id"]);
            this.SLI_SBA_Id = Util.CheckForNullInteger(dr["SLI_SBA_Id"]);
            this.REG_Id = Util.CheckForNullInteger(dr["REG_Id"]);
            this.REG_Name = Util.CheckForNullString(dr["REG_Name"]);
            this.EU1_Id = Util.CheckForNullInteger(dr["EU1_Id"]);
            this.EU1_Name = Util.CheckForNullString(dr["EU1_Name"]);
            this.EU2_Id = Util.CheckForNullInteger(dr["EU2_Id"]);
            this.EU2_Name = Util.CheckForNullString(dr["EU2_Name"]);
            this.EU3_Id = Util.CheckForNullInteger(dr["EU3_Id"]);
            this.EU3_Name = Util.CheckForNullString(dr["EU3_Name"]);
            this.EU4_Id = Util.CheckForNullInteger(dr["EU4_Id"]);
            this.EU4_Name = Util.CheckForNullString(dr["EU4_Name"]);
            this.EU5_Id = Util.CheckForNullInteger(dr["EU5_Id"]);
            this.EU5_Name = Util.CheckForNullString(dr["EU5_Name"]);
            this.SLI_Comment = Util.CheckForNullString(dr["SLI_Comment"]);
        }
    }
}
