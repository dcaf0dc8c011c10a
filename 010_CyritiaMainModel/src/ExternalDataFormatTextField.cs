/*
 * Holds one field definition of an external text data format, filled from a database row by Load.
 * The three link ids EFF_EFF_Id_NextPart, EFF_EFF_Id_Condition and EFF_EFF_Id_IterateUpTo are
 * loaded as numbers only. The matching NextPart, Condition and IterateUpTo objects are not set
 * here and stay null until other code assigns them. The constructor sets every string to empty and
 * the link ids to zero, so a field built without Load has no null strings.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class ExternalDataFormatTextField : ModelBase
    {
        public int EFF_Id { get; set; }
        public int EFF_EFF_Id_NextPart { get; set; }
        public int EFF_EFF_Id_Condition { get; set; }
        public int EFF_EFF_Id_IterateUpTo {get; set;}
        public int EFF_EDF_Id {get; set;}
        public int EFF_ETF_Id {get; set;}
        public int EFF_RepeatValue {get; set;}
        /// <summary>
        /// These are nullable so that a missing position or length in the row stays distinct from a
        /// real index or length of zero. Load reads them through Util.CheckForNullableInteger.
        /// </summary>
        public int? EFF_FieldIndex {get; set;}
        public int? EFF_StartIndex {get; set;}
        public int? EFF_Length {get; set;}
        public bool EFF_IsKey {get; set;}
        public bool EFF_IsTypeKey { get; set; }
        public bool EFF_IsDependentPart { get; set; }
        public bool EFF_DoNotSave { get; set; }
        public bool EFF_CurrentIterationIsValue { get; set; }
        public string EFF_CurrentIterationFormat { get; set; }
        public string EFF_ExtraTrimCharacters { get; set; }
        public string EFF_DefaultValue { get; set; }
        public string EFF_CultureName { get; set; }
        public decimal? EFF_MultiplyValueBy { get; set; }
        public string EFF_ConditionPattern { get; set; }
        public string EFF_SearchPattern { get; set; }
        public string EFF_ReplacePattern { get; set; }

        /// <summary>
        /// Load never assigns these three objects, even when the matching id is nonzero, so code
        /// that walks NextPart, Condition or IterateUpTo must check for null or resolve the ids
        /// first.
        /// </summary>
        public ExternalDataFormatTextField NextPart { get; set; }
        public ExternalDataFormatTextField Condition { get; set; }
        public ExternalDataFormatTextField IterateUpTo { get; set; }

        public ExternalDataFormatTextField() : base()
        {
            EFF_CurrentIterationFormat = "";
            EFF_ExtraTrimCharacters = "";
            EFF_DefaultValue = "";
            EFF_CultureName = "";
            EFF_ConditionPattern = "";
            EFF_SearchPattern = "";
            EFF_ReplacePattern = "";
            EFF_EFF_Id_NextPart = 0;
            EFF_EFF_Id_Condition = 0;
            EFF_EFF_Id_IterateUpTo = 0;
        }

        public void Load(DataRow dr)
        {
            // A direct cast throws InvalidCastException when the column holds DBNull. The ids,
            // EFF_RepeatValue and the five flags read this way must therefore be non-null in the
            // row, while nullable columns go through Util helpers.
            base.OFF_Id = (int) dr["OFF_Id"];
            EFF_Id = (int) dr["EFF_Id"];
            // The link ids use the non-nullable helper, unlike EFF_FieldIndex below, so an unset
            // link is stored as a plain int rather than as a null int?.
            EFF_EFF_Id_NextPart = Util.CheckForNullInteger(dr["EFF_EFF_Id_NextPart"]);
            EFF_EFF_Id_Condition = Util.CheckForNullInteger(dr["EFF_EFF_Id_Condition"]);
            EFF_EFF_Id_IterateUpTo = Util.CheckForNullInteger(dr["EFF_EFF_Id_IterateUpTo"]);
            EFF_EDF_Id = (int) dr["EFF_EDF_Id"];
            EFF_ETF_Id = (int) dr["EFF_ETF_Id"];
            EFF_RepeatValue = (int) dr["EFF_RepeatValue"];
            EFF_FieldIndex = Util.CheckForNullableInteger(dr["EFF_FieldIndex"]);
            EFF_StartIndex = Util.CheckForNullableInteger(dr["EFF_StartIndex"]);
            EFF_Length = Util.CheckForNullableInteger(dr["EFF_Length"]);
            EFF_IsKey = (bool) dr["EFF_IsKey"];
            EFF_IsTypeKey = (bool) dr["EFF_IsTypeKey"];
            EFF_IsDependentPart = (bool) dr["EFF_IsDependentPart"];
            EFF_DoNotSave = (bool) dr["EFF_DoNotSave"];
            EFF_CurrentIterationIsValue = (bool) dr["EFF_CurrentIterationIsValue"];
            EFF_CurrentIterationFormat = Util.CheckForNullableString(dr["EFF_CurrentIterationFormat"]);
            EFF_ExtraTrimCharacters = Util.CheckForNullableString(dr["EFF_ExtraTrimCharacters"]);
            EFF_DefaultValue = Util.CheckForNullableString(dr["EFF_DefaultValue"]);
            EFF_CultureName = Util.CheckForNullableString(dr["EFF_CultureName"]);
            EFF_MultiplyValueBy = Util.CheckForNullableDecimal(dr["EFF_MultiplyValueBy"]);
            EFF_ConditionPattern = Util.CheckForNullableString(dr["EFF_ConditionPattern"]);
            EFF_SearchPattern = Util.CheckForNullableString(dr["EFF_SearchPattern"]);
            EFF_ReplacePattern = Util.CheckForNullableString(dr["EFF_ReplacePattern"]);
        }
    }
}
