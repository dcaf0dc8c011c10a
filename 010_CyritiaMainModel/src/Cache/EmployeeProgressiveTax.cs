/*
 * Fills a cache item from one row of EPT_ columns plus OFF_Id. The row constructor calls Load,
 * which only forwards to LoadAsSearchResult, and every column is cast directly, so a DBNull in any
 * of them throws.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class EmployeeProgressiveTax : CacheItemModelBase
    {
        public decimal EPT_StartRange
        {
            get;
            set;
        }

        public decimal EPT_ProgressiveTaxFactor
        {
            get;
            set;
        }

        public EmployeeProgressiveTax() { }

        public EmployeeProgressiveTax(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["EPT_Id"];
            // The owning employee's id, EPT_EMP_Id, is kept in the inherited ParentId.
            ParentId = (int)dr["EPT_EMP_Id"];
            EPT_StartRange = (decimal)dr["EPT_StartRange"];
            EPT_ProgressiveTaxFactor = (decimal)dr["EPT_ProgressiveTaxFactor"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
