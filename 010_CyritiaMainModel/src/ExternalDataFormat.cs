/*
 * Describes how an external data file is laid out: separators, qualifiers, fixed-length and
 * multiline flags, file-name parts, and a class name held as a string, with lists of text fields
 * and versions attached. The constructor clears every string and then sets EDF_ClassName to
 * XmlFormatTransformer and EDF_FilePrefix to xml, so a new instance defaults to those values.
 * LoadAsSearchResult fills only the id, name and active state and clears IsDefault. Load does not
 * call it and does not touch IsDefault, so which method ran decides that flag.
 */
using System.Collections.Generic;
using Cyritia.Main.Utility;
namespace Cyritia.Main.Model
{
    public class ExternalDataFormat : ModelBase
    {
        public int EDF_Id { get; set; }
        public int EDF_EFT_Id { get; set; }
        public int EDF_EFF_Id_Selector { get; set; }
        /// <summary>
        /// Nullable, so a missing index can be told apart from index 0.
        /// </summary>
        public int? EDF_FileNameIndexFreightBillNumber { get; set; }
        public int? EDF_FileNameIndexInternalOrderId { get; set; }
        public int? EDF_FileNameIndexExternalOrderId { get; set; }
        /// <summary>
        /// Declared nullable, yet Load fills it with a direct (string) cast, which throws on
        /// DBNull, while LoadAsSearchResult uses ToString, which gives an empty string instead.
        /// </summary>
        public string? EDF_Name { get; set; }
        public string EDF_ClassName { get; set; }
        public string? EDF_FileNameStart { get; set; }
        public string EDF_FilePrefix { get; set; }
        public string EDF_UserId { get; set; }
        /// <summary>
        /// The template, separator, qualifier, terminator and pattern strings are the only text
        /// columns Load reads through CheckForNullableString; the others are cast directly.
        /// </summary>
        public string EDF_TransformTemplate { get; set; }
        public string EDF_RowSeparator { get; set; }
        public string EDF_FieldSeparator { get; set; }
        public string EDF_TextQualifier { get; set; }
        public string EDF_DataTerminator { get; set; }
        public string EDF_SelectorPattern { get; set; }
        public string EDF_FileNameSeparator { get; set; }
        public bool EDF_FixedLengthFields { get; set; }
        public bool EDF_SkipFirstRow { get; set; }
        public bool EDF_Multiline { get; set; }
        public bool EDF_Active { get { return IsActive; } set { IsActive = value; } }
        /// <summary>
        /// The lists start empty from the constructor; neither load method fills them or Selector,
        /// which stays null until assigned.
        /// </summary>
        public List<ExternalDataFormatTextField> ExternalDataFormatTextFields { get; set; }
        public List<ExternalDataFormatVersion> ExternalDataFormatVersions { get; set; }
        public ExternalDataFormatTextField Selector { get; set; }

        public ExternalDataFormat()
        {
            ExternalDataFormatTextFields = new List<ExternalDataFormatTextField>();
            ExternalDataFormatVersions = new List<ExternalDataFormatVersion>();
            EDF_Name = "";
            EDF_ClassName = "";
            EDF_FileNameStart = "";
            EDF_FilePrefix ="";
            EDF_UserId = "";
            EDF_TransformTemplate = "";
            EDF_RowSeparator = "";
            EDF_FieldSeparator = "";
            EDF_TextQualifier = "";
            EDF_DataTerminator = "";
            EDF_SelectorPattern = "";
            EDF_FileNameSeparator = "";
            // Overrides the empty strings set above, so the effective defaults are this class name
            // and the xml prefix.
            EDF_ClassName = "XmlFormatTransformer";
            EDF_FilePrefix = "xml";
            EDF_Active = true;
        }

        public void LoadAsSearchResult(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            EDF_Id = (int)dr["EDF_Id"];
            EDF_Name = dr["EDF_Name"].ToString();
            EDF_Active = (bool)dr["EDF_Active"];
            IsDefault = false;
        }

        /// <summary>
        /// Reads the full column set itself without calling LoadAsSearchResult, so IsDefault keeps
        /// whatever value it had.
        /// </summary>
        public void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            EDF_Id = (int)dr["EDF_Id"];
            // Both ids go through CheckForNullInteger, so their columns are treated as optional,
            // unlike the direct int casts of OFF_Id and EDF_Id.
            EDF_EFT_Id = Util.CheckForNullInteger(dr["EDF_EFT_Id"]);
            EDF_EFF_Id_Selector = Util.CheckForNullInteger(dr["EDF_EFF_Id_Selector"]);
            EDF_FileNameIndexFreightBillNumber = Util.CheckForNullableInteger(dr["EDF_FileNameIndexFreightBillNumber"]);
            EDF_FileNameIndexInternalOrderId = Util.CheckForNullableInteger(dr["EDF_FileNameIndexInternalOrderId"]);
            EDF_FileNameIndexExternalOrderId = Util.CheckForNullableInteger(dr["EDF_FileNameIndexExternalOrderId"]);
            EDF_Name = (string)dr["EDF_Name"];
            EDF_ClassName = (string)dr["EDF_ClassName"];
            EDF_FileNameStart = (string)dr["EDF_FileNameStart"];
            EDF_FilePrefix = (string)dr["EDF_FilePrefix"];
            EDF_UserId = (string)dr["EDF_UserId"];
            EDF_TransformTemplate = Util.CheckForNullableString(dr["EDF_TransformTemplate"]);
            EDF_RowSeparator = Util.CheckForNullableString(dr["EDF_RowSeparator"]);
            EDF_FieldSeparator = Util.CheckForNullableString(dr["EDF_FieldSeparator"]);
            EDF_TextQualifier = Util.CheckForNullableString(dr["EDF_TextQualifier"]);
            EDF_DataTerminator = Util.CheckForNullableString(dr["EDF_DataTerminator"]);
            EDF_SelectorPattern = Util.CheckForNullableString(dr["EDF_SelectorPattern"]);
            EDF_FileNameSeparator = Util.CheckForNullableString(dr["EDF_FileNameSeparator"]);
            EDF_FixedLengthFields = (bool)dr["EDF_FixedLengthFields"];
            EDF_SkipFirstRow = (bool)dr["EDF_SkipFirstRow"];
            EDF_Multiline = (bool)dr["EDF_Multiline"];
            EDF_Active = (bool)dr["EDF_Active"];
        }
    }
}
