/*
 * Holds an expense type read from a DataRow. LoadAsSearchResult fills the id, name, default and
 * active flags, and Load calls it first and then adds the tax, currency, order and description
 * columns, so Load needs a row that has every column of both methods.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceExpenseType : ModelBase
    {
        public int PET_Id { get; set; }

        public int PET_SEL_Id { get; set; }

        public int PET_TAX_Id { get; set; }

        public int PET_CUR_Id { get; set; }

        public int PET_Order { get; set; }

        public string PET_Name { get; set; }

        public string PET_Descr { get; set; }
                
        /// <summary>
        /// The constructor does not set this and neither load method fills it, so it stays null
        /// until assigned.
        /// </summary>
        public AccountingRuleGroup AccountingRules { get; set; }
        public PriceExpenseType()
        {
            PET_Name = string.Empty;
            PET_Descr = string.Empty;
            // Starts active. Both load methods overwrite this with the PET_Active column.
            IsActive = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PET_Id = (int)dr["PET_Id"];
            PET_SEL_Id = (int)dr["PET_SEL_Id"];
            PET_Name = (string)dr["PET_Name"];
            IsDefault = (bool)dr["PET_Default"];
            IsActive = (bool)dr["PET_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            PET_TAX_Id = (int)dr["PET_TAX_Id"];
            PET_CUR_Id = (int)dr["PET_CUR_Id"];
            PET_Order = (int)dr["PET_Order"];
            PET_Descr = (string)dr["PET_Descr"];
        }

    }

}
