/*
 * Holds one summary line: an account id, a tax id, five EU ids and debit and credit amounts, read
 * from a DataRow, plus a Rules list of AccountPreviewRule objects. Load sets only the scalar
 * columns and never touches Rules.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class AccountPreviewSummary
    {
        #region PROPERTIES

        public int? SLI_ACC_Id { get; set; }

        public int? SLI_TAX_Id { get; set; }
        public int? SLI_EU1_Id { get; set; }
        public int? SLI_EU2_Id { get; set; }
        public int? SLI_EU3_Id { get; set; }
        public int? SLI_EU4_Id { get; set; }
        public int? SLI_EU5_Id { get; set; }

        public decimal SLI_Debet { get; set; }
        public decimal SLI_Credit { get; set; }

        /// <summary>
        /// Created empty in the constructor, so it is not null unless a caller assigns null.
        /// </summary>
        public List<AccountPreviewRule> Rules { get; set; }

        #endregion

        public AccountPreviewSummary()
            : base()
        {
            Rules = new List<AccountPreviewRule>();
        }

        public void Load(DataRow dr)
        {
            SLI_ACC_Id = Util.CheckForNullableInteger(dr["SLI_ACC_Id"]);

            SLI_TAX_Id = Util.CheckForNullableInteger(dr["SLI_TAX_Id"]);
            SLI_EU1_Id = Util.CheckForNullableInteger(dr["SLI_EU1_Id"]);
            SLI_EU2_Id = Util.CheckForNullableInteger(dr["SLI_EU2_Id"]);
            SLI_EU3_Id = Util.CheckForNullableInteger(dr["SLI_EU3_Id"]);
            SLI_EU4_Id = Util.CheckForNullableInteger(dr["SLI_EU4_Id"]);
            SLI_EU5_Id = Util.CheckForNullableInteger(dr["SLI_EU5_Id"]);

            // Debet and Credit are plain decimals, so the helper's result has no null state here.
            // The two amounts are read independently and are not compared or balanced.
            SLI_Debet = Util.CheckForNullDecimal(dr["SLI_Debet"]);
            SLI_Credit = Util.CheckForNullDecimal(dr["SLI_Credit"]);
        }
    }
}
