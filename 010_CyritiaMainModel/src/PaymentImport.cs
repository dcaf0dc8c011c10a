/*
 * Holds the settings of one payment file import: encoding, transform template, row and field
 * separators, text qualifier, terminator, selector pattern and start values. LoadAsSearchResult
 * fills only the list fields and clears IsDefault, while Load reads the full row on its own
 * without calling it, so IsDefault keeps whatever it had before Load. The constructor gives every
 * field a non-null starting value, and the optional text fields are routed through
 * Util.CheckForNullableString on load.
 */
using System;

using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Model
{
    public class PaymentImport : ModelBase
    {
        /// <summary>
        /// SortOrder is not read by either load method, so it holds only what a caller assigns,
        /// starting at 0.
        /// </summary>
        public int SortOrder { get; set; }
        public int PAI_Id { get; set; }
        public int PAI_PIM_Id { get; set; }
        public int PAI_PAF_Id { get; set; }
        public int PAI_CUR_Id { get; set; }
        public int PAI_Order { get; set; }
        public string PAI_Name { get; set; }
        public string PAI_Encoding { get; set; }
        public string PAI_TransformTemplate { get; set; }
        public string PAI_RowSeparator { get; set; }
        public string PAI_FieldSeparator { get; set; }
        public string PAI_TextQualifier { get; set; }
        public string PAI_DataTerminator { get; set; }
        public string PAI_SelectorPattern { get; set; }
        public DateTime PAI_StartDate { get; set; }
        public int PAI_StartNumber { get; set; }
        public bool PAI_ServiceAccount { get; set; }
        public bool PAI_SkipFirstRow { get; set; }
        public bool PAI_Multiline { get; set; }
        /// <summary>
        /// A view over the inherited IsActive flag, so both names always agree.
        /// </summary>
        public bool PAI_Active { get { return IsActive; } set { IsActive = value; } }

        public PaymentImport()
        {
            PAI_Id = 0;
            PAI_PIM_Id = 0;
            PAI_PAF_Id = 0;
            PAI_CUR_Id = 0;
            PAI_Order = 0;
            PAI_Name = string.Empty;
            PAI_Encoding = string.Empty;
            PAI_TransformTemplate = string.Empty;
            PAI_RowSeparator = string.Empty;
            PAI_FieldSeparator = string.Empty;
            PAI_TextQualifier = string.Empty;
            PAI_DataTerminator = string.Empty;
            PAI_SelectorPattern = string.Empty;
            // The start date defaults to Time.Now from the AdjustedTime namespace instead of
            // DateTime.MinValue.
            PAI_StartDate = Time.Now;
            PAI_StartNumber = 0;
            PAI_ServiceAccount = false;
            PAI_SkipFirstRow = false;
            PAI_Multiline = false;
            PAI_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PAI_Id = (int)dr["PAI_Id"];
            // ToString turns a DBNull name into an empty string here, whereas Load casts the same
            // column and throws on DBNull.
            PAI_Name = dr["PAI_Name"].ToString();
            PAI_Active = (bool)dr["PAI_Active"];
            IsDefault = false;
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PAI_Id = (int)dr["PAI_Id"];
            PAI_PIM_Id = (int)dr["PAI_PIM_Id"];
            // The PAF and CUR references pass through Util.CheckForNullInteger; the PIM reference
            // above is cast directly and must be present.
            PAI_PAF_Id = Util.CheckForNullInteger(dr["PAI_PAF_Id"]);
            PAI_CUR_Id = Util.CheckForNullInteger(dr["PAI_CUR_Id"]);
            PAI_Order = (int)dr["PAI_Order"];
            PAI_Name = (string)dr["PAI_Name"];
            PAI_Encoding = (string)dr["PAI_Encoding"];
            PAI_TransformTemplate = Util.CheckForNullableString(dr["PAI_TransformTemplate"]);
            PAI_RowSeparator = Util.CheckForNullableString(dr["PAI_RowSeparator"]);
            PAI_FieldSeparator = Util.CheckForNullableString(dr["PAI_FieldSeparator"]);
            PAI_TextQualifier = Util.CheckForNullableString(dr["PAI_TextQualifier"]);
            PAI_DataTerminator = Util.CheckForNullableString(dr["PAI_DataTerminator"]);
            PAI_SelectorPattern = Util.CheckForNullableString(dr["PAI_SelectorPattern"]);
            // The start date is unboxed as DateTime, so the column must not be null or of another
            // date type.
            PAI_StartDate = (DateTime)dr["PAI_StartDate"];
            PAI_StartNumber = (int)dr["PAI_StartNumber"];
            PAI_ServiceAccount = (bool)dr["PAI_ServiceAccount"];
            PAI_SkipFirstRow = (bool)dr["PAI_SkipFirstRow"];
            PAI_Multiline = (bool)dr["PAI_Multiline"];
            PAI_Active = (bool)dr["PAI_Active"];
        }
    }
}
