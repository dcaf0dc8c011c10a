/*
 * Maps a tax rate row, including the accounts it posts to, from a DataRow. LoadAsSearchResult
 * reads the id, name and active flag. Load calls it first and then adds the account ids, code,
 * description, rate and EU flag. TAX_Active is a second name for the IsActive flag inherited from
 * ModelBase.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TaxRate : ModelBase
    {
        public int TAX_Id { get; set; }
        /// <summary>
        /// The six account ids are filled only by Load, so an object built by LoadAsSearchResult
        /// alone leaves them at 0.
        /// </summary>
        public int TAX_ACC_Id_Tax_Sales { get; set; }
        public int TAX_ACC_Id_Tax_Cost { get; set; }
        public int TAX_ACC_Id_Sales { get; set; }
        public int TAX_ACC_Id_Diff { get; set; }
        public int TAX_ACC_Id_Cost { get; set; }
        public int TAX_ACC_Id_Commission { get; set; }
        public int TAX_Order { get; set; }
        public string TAX_Name { get; set; }
        public string TAX_Code { get; set; }
        public string TAX_Descr { get; set; }
        public decimal TAX_Taxrate { get; set; }
        public bool TAX_EU { get; set; }
        /// <summary>
        /// Getting or setting TAX_Active reads or writes IsActive, so the two can never differ.
        /// </summary>
        public bool TAX_Active { get { return this.IsActive; } set { this.IsActive = value; } }

        public TaxRate()
        {
            this.TAX_Name = String.Empty;
            this.TAX_Code = String.Empty;
            this.TAX_Descr = String.Empty;

            this.TAX_Active = true;

            this.TAX_ACC_Id_Commission = 0;
            this.TAX_EU = false;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TAX_Id = (int)dr["TAX_Id"];
            this.TAX_Name = (string)dr["TAX_Name"];
            this.TAX_Active = (bool)dr["TAX_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            this.TAX_ACC_Id_Tax_Sales = (int)dr["TAX_ACC_Id_Tax_Sales"];
            this.TAX_ACC_Id_Tax_Cost = (int)dr["TAX_ACC_Id_Tax_Cost"];
            this.TAX_ACC_Id_Sales = (int)dr["TAX_ACC_Id_Sales"];
            this.TAX_ACC_Id_Diff = (int)dr["TAX_ACC_Id_Diff"];
            this.TAX_ACC_Id_Cost = (int)dr["TAX_ACC_Id_Cost"];
            // The commission account is the only account column read through
            // Util.CheckForNullInteger. The other five are cast and throw on DBNull.
            this.TAX_ACC_Id_Commission = Util.CheckForNullInteger(dr["TAX_ACC_Id_Commission"]);
            this.TAX_Code = (string)dr["TAX_Code"];
            this.TAX_Descr = (string)dr["TAX_Descr"];
            // The column is read as a decimal, but the stored value is what
            // Util.FactorToPercentAbsolute returns for it, not the column value as it stands.
            this.TAX_Taxrate = Util.FactorToPercentAbsolute((decimal)dr["TAX_Taxrate"]);
            this.TAX_EU = (bool)dr["TAX_EU"];
        }
    }
}
