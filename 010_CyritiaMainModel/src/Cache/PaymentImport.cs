/*
 * Holds one cached payment import definition read from a DataRow: parsing settings such as
 * encoding, separators, text qualifier and selector pattern, plus a start date, a start number and
 * several flags. The DataRow constructor calls Load, which only forwards to LoadAsSearchResult, so
 * every field is filled in one pass, and a row missing any listed column makes the DataRow indexer
 * throw ArgumentException.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PaymentImport:CacheItemModelBase
    {

        public int PAI_PIM_Id { get; set; }
        public int PAI_PAF_Id { get; set; }
        public int PAI_CUR_Id { get; set; }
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


        public PaymentImport() { }

        public PaymentImport(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
			Id = (int)dr["PAI_Id"];
            PAI_PIM_Id = (int)dr["PAI_PIM_Id"];
            // The PAF and CUR ids and the optional text settings go through Util helpers, while
            // the remaining columns are cast directly and therefore must not hold DBNull.
            PAI_PAF_Id = Util.CheckForNullInteger(dr["PAI_PAF_Id"]);
            PAI_CUR_Id = Util.CheckForNullInteger(dr["PAI_CUR_Id"]);
            Order = (int)dr["PAI_Order"];
            Name= (string)dr["PAI_Name"];
            PAI_Encoding = (string)dr["PAI_Encoding"];
            PAI_TransformTemplate = Util.CheckForNullString(dr["PAI_TransformTemplate"]);
            PAI_RowSeparator = Util.CheckForNullString(dr["PAI_RowSeparator"]);
            PAI_FieldSeparator= Util.CheckForNullString(dr["PAI_FieldSeparator"]);
            PAI_TextQualifier= Util.CheckForNullString(dr["PAI_TextQualifier"]);
            PAI_DataTerminator= Util.CheckForNullString(dr["PAI_DataTerminator"]);
            PAI_SelectorPattern= Util.CheckForNullString(dr["PAI_SelectorPattern"]);
            // The start date is unboxed straight to DateTime, so a null start date in the row
            // throws InvalidCastException rather than producing a default.
            PAI_StartDate = (DateTime)dr["PAI_StartDate"];
            PAI_StartNumber = (int)dr["PAI_StartNumber"];
            PAI_ServiceAccount = (bool)dr["PAI_ServiceAccount"];
            PAI_SkipFirstRow = (bool)dr["PAI_SkipFirstRow"];
            PAI_Multiline = (bool)dr["PAI_Multiline"];
            IsActive= (bool)dr["PAI_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
