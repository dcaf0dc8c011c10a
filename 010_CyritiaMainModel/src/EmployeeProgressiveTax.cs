/*
 * Holds one progressive tax step for an employee: a start range and a factor. New instances start
 * at range 10000 and factor 0.25, and Load replaces both from the row after LoadAsSearchResult has
 * set only the inherited OFF_Id.
 */
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;
namespace Cyritia.Main.Model
{
    public class EmployeeProgressiveTax : ModelBase
    {
        /// <summary>
        /// Load does not read EMP_Id; the row's employee link goes into EPT_EMP_Id.
        /// </summary>
        public int EMP_Id { get; set; }
        public int EPT_Id { get; set; }
        public int EPT_EMP_Id { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal EPT_StartRange { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal EPT_ProgressiveTaxFactor { get; set; }

        public EmployeeProgressiveTax()
        {
            EPT_StartRange = decimal.Parse("10000");
            EPT_ProgressiveTaxFactor = 0.25m;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            EPT_Id = (int)dr["EPT_Id"];
            EPT_EMP_Id = (int)dr["EPT_EMP_Id"];
            EPT_StartRange = (decimal)dr["EPT_StartRange"];
            EPT_ProgressiveTaxFactor = (decimal)dr["EPT_ProgressiveTaxFactor"];
        }
    }
}
