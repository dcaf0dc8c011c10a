/*
 * Cached web style sheet loaded from one row: style data in two string columns, an
 * include-original switch, and primary and secondary colours as ints.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class WebStyleSheet : CacheItemModelBase
    {
        public string WSS_Data { get; set; }
        public string WSS_Data_New { get; set; }
        public bool WSS_DontIncludeOriginal { get; set; }
        public int WSS_PrimaryColor { get; set; }
        public int WSS_SecondaryColor { get; set; }

        public WebStyleSheet() { }
        /// <summary>
        /// Loads at once through Load, which delegates to LoadAsSearchResult.
        /// </summary>
        public WebStyleSheet(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Every column is cast directly, so DBNull in either data column, or in any other, throws
        /// InvalidCastException.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["WSS_Id"];
            Name = (string)dr["WSS_Name"];
            WSS_Data = (string)dr["WSS_Data"];
            WSS_Data_New = (string)dr["WSS_Data_New"];
            WSS_DontIncludeOriginal = (bool)dr["WSS_DontIncludeOriginal"];
            WSS_PrimaryColor = (int)dr["WSS_PrimaryColor"];
            WSS_SecondaryColor = (int)dr["WSS_SecondaryColor"];
            IsActive = (bool)dr["WSS_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
