/*
 * Holds one attachment row and loads it from a DataRow: LoadAsSearchResult reads only OFF_Id,
 * while Load reads every column except the file bytes. Comment, text data and original file name
 * start as empty strings and are re-read through Util.CheckForNullString. The OFF_Id, DEA_Id and
 * flag columns are required by direct casts.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch
{
    [Serializable]
    public class Attachment : ModelBase
    {
        public int DEA_Id { get; set; }
        public int DEA_DEL_Id { get; set; }
        public int DEA_FSF_Id { get; set; }
        public int DEA_FFT_Id { get; set; }
        public string DEA_Comment { get; set; }
        public string DEA_TextData { get; set; }
        public DateTime? DEA_CreateTime { get; set; }
        public string DEA_Guid { get; set; }
        public bool DEA_NoExport { get; set; }
        public string FSF_OriginalFileName { get; set; }
        /// <summary>
        /// Load never assigns FSF_Data, so on an instance filled only by Load it stays null.
        /// </summary>
        public byte[] FSF_Data { get; set; }

        public Attachment()
        {
            FSF_OriginalFileName = "";
            DEA_Comment = "";
            DEA_TextData = "";
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DEA_Id = (int)dr["DEA_Id"];
            DEA_DEL_Id = Util.CheckForNullInteger(dr["DEA_DEL_Id"]);
            DEA_FSF_Id = Util.CheckForNullInteger(dr["DEA_FSF_Id"]);
            DEA_FFT_Id = Util.CheckForNullInteger(dr["DEA_FFT_Id"]);
            DEA_Comment = Util.CheckForNullString(dr["DEA_Comment"]);
            DEA_TextData = Util.CheckForNullString(dr["DEA_TextData"]);
            DEA_CreateTime = Util.CheckForNullableDate(dr["DEA_CreateTime"]);
            // ToString works on any column type: a Guid value becomes its hyphenated text and
            // DBNull becomes an empty string, so this line does not throw for a column that is
            // present.
            DEA_Guid = dr["DEA_Guid"].ToString();
            // DEA_NoExport is unboxed as bool, so its column must hold a non-null boolean.
            DEA_NoExport = (bool)dr["DEA_NoExport"];
            FSF_OriginalFileName = Util.CheckForNullString(dr["FSF_OriginalFileName"]);
        }
    }

}
