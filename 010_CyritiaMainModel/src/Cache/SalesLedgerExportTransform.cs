/*
 * Cache item describing a sales ledger export transform: a target path, a text encoding and a
 * transform template, read from STR_ columns. Load only delegates to LoadAsSearchResult, and no
 * name, order or active flag is set.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class SalesLedgerExportTransform : CacheItemModelBase
    {
        public string STR_Path { get; set; }
        public string STR_Encoding { get; set; }
        public string STR_TransformTemplate { get; set; }

        public SalesLedgerExportTransform() { }

        public SalesLedgerExportTransform(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (Int32)dr["OFF_Id"];
            Id = (Int32)dr["STR_Id"];
            STR_Path = Util.CheckForNullableString(dr["STR_Path"]);
            // The encoding is the only one of the three fields cast directly. STR_Path and
            // STR_TransformTemplate may be DBNull, but STR_Encoding must hold a string, or the
            // load throws InvalidCastException.
            STR_Encoding = (string)dr["STR_Encoding"];
            STR_TransformTemplate = Util.CheckForNullableString(dr["STR_TransformTemplate"]);
          
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
