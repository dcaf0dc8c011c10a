/*
 * Holds one flat statistics row that combines the RCU_ columns with the HUB_, EMP_, VHC_, SCO_,
 * SUP_ and SBI_ column groups, so a single object carries its own amounts alongside the labels of
 * what it links to. An instance is built in one of two ways: through the empty constructor and
 * property setters, or through the DataRow constructor, which copies each same-named column
 * through the Util null-check helpers. The class has no behaviour beyond that copy. Instances are
 * collected in ResultContainer.ResourceCreditingUnits.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class ResourceCreditingUnit
    {
        /// <summary>
        /// The DataRow constructor reads each column with a literal string key equal to its
        /// property name. Renaming a property does not rename its key, so the query that feeds the
        /// row must keep supplying the old column name.
        /// </summary>
        public int RCU_Id { get; set; }
        public int RCU_DEL_Id { get; set; }
        public DateTime RCU_OrderDate { get; set; }
        public string RCT_Name { get; set; }
        public string RCS_Name { get; set; }
        public int RCU_SHI_Id { get; set; }
        public int RCU_PAS_Id { get; set; }
        public int RCU_PIT_Id { get; set; }
        public int RCU_ADR_Id { get; set; }
        /// <summary>
        /// The seven decimal amounts from here down are copied straight from their columns. This
        /// class does no arithmetic between them, so any net figure, such as income minus cost, is
        /// left to the caller.
        /// </summary>
        public decimal RCU_Income { get; set; }
        public decimal RCU_IndirectIncome { get; set; }
        public decimal RCU_Cost { get; set; }
        public decimal RCU_IndirectCost { get; set; }
        public decimal RCU_CostFuelExtra { get; set; }
        public decimal RCU_ResourceValue { get; set; }
        public decimal RCU_ResourceValueFuelExtra { get; set; }
        /// <summary>
        /// From here on, the properties come from the HUB_, EMP_, VHC_, SCO_, SUP_ and SBI_ groups
        /// rather than RCU_ columns, so the row passed in must already contain those joined
        /// columns. The SCO_ and SUP_ triples match the names and types used by Subcontractor and
        /// Supplier.
        /// </summary>
        public int HUB_Id { get; set; }
        public string HUB_Code { get; set; }
        public string HUB_Name { get; set; }
        public int EMP_Id { get; set; }
        public string EMP_CallNo { get; set; }
        public string EMP_FirstName { get; set; }
        public string EMP_LastName { get; set; }
        public int VHC_Id { get; set; }
        public string VHC_Number { get; set; }
        public string VHC_Name { get; set; }
        public int SCO_Id { get; set; }
        public string SCO_Code { get; set; }
        public string SCO_Name { get; set; }
        public int SUP_Id { get; set; }
        public string SUP_Code { get; set; }
        public string SUP_Name { get; set; }
        public int SBI_Id { get; set; }
        public int SBI_BillNo { get; set; }
        /// <summary>
        /// SBI_BillDate is a non-nullable DateTime, so a row without a bill cannot leave it null.
        /// It holds whatever CheckForNullDate returns for that column, and a check for a missing
        /// bill must compare against that value rather than null.
        /// </summary>
        public DateTime SBI_BillDate { get; set; }

        /// <summary>
        /// Leaves ints and decimals at zero, DateTimes at DateTime.MinValue and strings at null,
        /// for callers that fill the object through setters.
        /// </summary>
        public ResourceCreditingUnit()
        {
        }

        /// <summary>
        /// Reads every column through the DataRow string indexer, which throws ArgumentException
        /// when the row's table has no column of that name. One absent column therefore makes the
        /// whole construction fail and no object is produced. Each assignment is independent, so
        /// their order carries no meaning.
        /// </summary>
        public ResourceCreditingUnit(DataRow dr)
        {
            this.RCU_Id = Util.CheckForNullInteger(dr["RCU_Id"]);
            this.RCU_DEL_Id = Util.CheckForNullInteger(dr["RCU_DEL_Id"]);
            this.RCU_OrderDate = Util.CheckForNullDate(dr["RCU_OrderDate"]);
            this.RCT_Name = Util.CheckForNullString(dr["RCT_Name"]);
            this.RCS_Name = Util.CheckForNullString(dr["RCS_Name"]);
            this.RCU_SHI_Id = Util.CheckForNullInteger(dr["RCU_SHI_Id"]);
            this.RCU_PAS_Id = Util.CheckForNullInteger(dr["RCU_PAS_Id"]);
            this.RCU_PIT_Id = Util.CheckForNullInteger(dr["RCU_PIT_Id"]);
            this.RCU_ADR_Id = Util.CheckForNullInteger(dr["RCU_ADR_Id"]);
            this.RCU_Income = Util.CheckForNullDecimal(dr["RCU_Income"]);
            this.RCU_IndirectIncome = Util.CheckForNullDecimal(dr["RCU_IndirectIncome"]);
            this.RCU_Cost = Util.CheckForNullDecimal(dr["RCU_Cost"]);
            this.RCU_IndirectCost = Util.CheckForNullDecimal(dr["RCU_IndirectCost"]);
            this.RCU_CostFuelExtra = Util.CheckForNullDecimal(dr["RCU_CostFuelExtra"]);
            this.RCU_ResourceValue = Util.CheckForNullDecimal(dr["RCU_ResourceValue"]);
            this.RCU_ResourceValueFuelExtra = Util.CheckForNullDecimal(dr["RCU_ResourceValueFuelExtra"]);
            this.HUB_Id = Util.CheckForNullInteger(dr["HUB_Id"]);
            this.HUB_Code = Util.CheckForNullString(dr["HUB_Code"]);
            this.HUB_Name = Util.CheckForNullString(dr["HUB_Name"]);
            this.EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
            this.EMP_CallNo = Util.CheckForNullString(dr["EMP_CallNo"]);
            this.EMP_FirstName = Util.CheckForNullString(dr["EMP_FirstName"]);
            this.EMP_LastName = Util.CheckForNullString(dr["EMP_LastName"]);
            this.VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
            this.VHC_Number = Util.CheckForNullString(dr["VHC_Number"]);
            this.VHC_Name = Util.CheckForNullString(dr["VHC_Name"]);
            this.SCO_Id = Util.CheckForNullInteger(dr["SCO_Id"]);
            this.SCO_Code = Util.CheckForNullString(dr["SCO_Code"]);
            this.SCO_Name = Util.CheckForNullString(dr["SCO_Name"]);
            this.SUP_Id = Util.CheckForNullInteger(dr["SUP_Id"]);
            this.SUP_Code = Util.CheckForNullString(dr["SUP_Code"]);
            this.SUP_Name = Util.CheckForNullString(dr["SUP_Name"]);
            this.SBI_Id = Util.CheckForNullInteger(dr["SBI_Id"]);
            this.SBI_BillNo = Util.CheckForNullInteger(dr["SBI_BillNo"]);
            this.SBI_BillDate = Util.CheckForNullDate(dr["SBI_BillDate"]);
        }
    }
}
