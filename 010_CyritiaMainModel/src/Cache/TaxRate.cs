/*
 * Cache item for one tax rate row with six account ids, a rate and flags. The office id is not
 * read from the row; the caller passes it to the constructor or Load, which forward it.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class TaxRate : CacheItemModelBase
    {
		public int TAX_ACC_Id_Tax_Sales { get; set; }

		public int TAX_ACC_Id_Tax_Cost { get; set; }

		public int TAX_ACC_Id_Sales { get; set; }

		public int TAX_ACC_Id_Diff { get; set; }

		public int TAX_ACC_Id_Cost { get; set; }

		public int TAX_ACC_Id_Commission { get; set; }

		public string TAX_Descr { get; set; }

		public decimal TAX_Taxrate { get; set; }

		public bool TAX_EU { get; set; }

        public TaxRate()
        {

        }

        public TaxRate(DataRow dr, int OFF_Id) 
        {
            Load(dr, OFF_Id);
        }

        public void LoadAsSearchResult(DataRow dr, int OFF_Id)
        {
            // The parameter has the property's name, so this. is required; without it the
            // parameter would be assigned to itself and OFF_Id would stay unchanged.
            this.OFF_Id = OFF_Id;
            Id = (int)dr["TAX_Id"];
			TAX_ACC_Id_Tax_Sales = (int)dr["TAX_ACC_Id_Tax_Sales"];
			TAX_ACC_Id_Tax_Cost = (int)dr["TAX_ACC_Id_Tax_Cost"];
			TAX_ACC_Id_Sales = (int)dr["TAX_ACC_Id_Sales"];
			TAX_ACC_Id_Diff = (int)dr["TAX_ACC_Id_Diff"];
			TAX_ACC_Id_Cost = (int)dr["TAX_ACC_Id_Cost"];
			// Only the commission account goes through Util; the other five account columns are
			// cast directly and throw on DBNull.
			TAX_ACC_Id_Commission = Util.CheckForNullInteger(dr["TAX_ACC_Id_Commission"]);
            Order = (int)dr["TAX_Order"];
            Name = (string)dr["TAX_Name"];
            Code = (string)dr["TAX_Code"];
			TAX_Descr = (string)dr["TAX_Descr"];
			TAX_Taxrate = (decimal)dr["TAX_Taxrate"];
			TAX_EU = (bool)dr["TAX_EU"];
            IsActive = (bool)dr["TAX_Active"];
            // This column has no TAX_ prefix, so the row must contain a column named exactly
            // IsDefault.
            IsDefault = (bool)dr["IsDefault"];
        }

        public void Load(DataRow dr, int OFF_Id)
        {
            LoadAsSearchResult(dr, OFF_Id);
        }
    }
}
