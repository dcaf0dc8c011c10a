/*
 * Maps one column of a state window from a DataRow and copies it with a cleared id. Load fills
 * every field itself, because the static LoadAsSearchResult it calls first does nothing. No office
 * id is read.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.DispatchSettings
{
    public class StateWindowWindowColumn : ModelBase
    {
        #region Properties
        public int SWK_Id { get; set; }
        public int SWK_SWW_Id { get; set; }
        public int SWK_SWC_Id { get; set; }
        public int SWK_SWU_Id { get; set; }
        public int SWK_Order { get; set; }
        public int SWK_Width { get; set; }
        public int? SWK_FallbackForeColor { get; set; }
        public int? SWK_FallbackBackColor { get; set; }
        public string? SWK_DisplayName { get; set; }
        public bool SWK_SortDefault { get; set; }
        public bool SWK_SortDescending { get; set; }
        public string? SWK_StringFormat { get; set; }
        public string? SWK_GridFilterValue { get; set; }
        public string? SWK_GridFilterOperator { get; set; }
        #endregion

        #region Constructors
        public StateWindowWindowColumn()
        {
            // Text settings start empty, so a column built in code has no null strings before any
            // load.
            SWK_DisplayName = string.Empty;
            SWK_StringFormat = string.Empty;
            SWK_GridFilterValue = string.Empty;
            SWK_GridFilterOperator = string.Empty;
            SWK_SWC_Id = 0;
        }
        public StateWindowWindowColumn(DataRow dr) : this()
        {
            Load(dr);
        }
        #endregion

        #region Methods Void
        /// <summary>
        /// Static and empty, so calling it from Load reads nothing from the row.
        /// </summary>
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SWK_Id = (int)dr["SWK_Id"];
            SWK_SWW_Id = (int)dr["SWK_SWW_Id"];
            SWK_SWC_Id = (int)dr["SWK_SWC_Id"];
            // SWK_SWU_Id goes through the null-checking helper, unlike the direct casts around it,
            // which throw InvalidCastException if a column holds DBNull.
            SWK_SWU_Id = Util.CheckForNullInteger(dr["SWK_SWU_Id"]);
            SWK_Order = (int)dr["SWK_Order"];
            SWK_Width = (int)dr["SWK_Width"];
            SWK_FallbackForeColor = Util.CheckForNullableInteger(dr["SWK_FallbackForeColor"]);
            SWK_FallbackBackColor = Util.CheckForNullableInteger(dr["SWK_FallbackBackColor"]);
            // The four text columns are cast directly, so each must hold a string; the
            // empty-string defaults from the constructor are overwritten.
            SWK_DisplayName = (string)dr["SWK_DisplayName"];
            SWK_SortDefault = (bool)dr["SWK_SortDefault"];
            SWK_SortDescending = (bool)dr["SWK_SortDescending"];
            SWK_StringFormat = (string)dr["SWK_StringFormat"];
            SWK_GridFilterValue = (string)dr["SWK_GridFilterValue"];
            SWK_GridFilterOperator = (string)dr["SWK_GridFilterOperator"];
        }
        #endregion

        #region Methods Function
        public StateWindowWindowColumn Copy()
        {
            // Only SWK_Id is cleared; SWK_SWW_Id still refers to the source window until PostCopy
            // on a window resets it.
            StateWindowWindowColumn copy = this.Clone<StateWindowWindowColumn>();
            copy.SWK_Id = 0;
            copy.SaveAction = ModelBase.SaveActions.Save;
            return copy;
        }

        #endregion
    }
}
