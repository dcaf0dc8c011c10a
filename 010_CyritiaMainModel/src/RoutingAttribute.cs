/*
 * Holds a routing attribute: several optional foreign ids plus a key/value string pair. The
 * constructor starts it as active with empty strings. LoadAsSearchResult reads only the office id
 * and the active flag. Load calls LoadAsSearchResult first and then fills every other column.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class RoutingAttribute : ModelBase
    {
        public int RAT_Id { get; set; }

        public int RAT_PST_Id { get; set; }

        public int RAT_PVT_Id { get; set; }

        public int RAT_VHC_Id { get; set; }

        public int RAT_EMP_Id { get; set; }

        public int RAT_VHT_Id { get; set; }

        public int RAT_COU_Id { get; set; }

        public int RAT_DEO_Id { get; set; }

        public string RAT_Key { get; set; }

        public string RAT_Value { get; set; }

        /// <summary>
        /// Empty strings and IsActive = true are the state of a new attribute that has not been
        /// loaded from a row.
        /// </summary>
        public RoutingAttribute()
        {
            RAT_Key = string.Empty;
            RAT_Value = string.Empty;
            IsActive = true;
        }

        /// <summary>
        /// Reads only OFF_Id and RAT_Active. Every other property keeps its constructor or previous
        /// value.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            IsActive = (bool)dr["RAT_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            OFF_Id = (int)dr["OFF_Id"];
            RAT_Id = (int)dr["RAT_Id"];
            RAT_PST_Id = Utility.Util.CheckForNullInteger(dr["RAT_PST_Id"]);
            RAT_PVT_Id = Utility.Util.CheckForNullInteger(dr["RAT_PVT_Id"]);
            RAT_VHC_Id = Utility.Util.CheckForNullInteger(dr["RAT_VHC_Id"]);
            RAT_EMP_Id = Utility.Util.CheckForNullInteger(dr["RAT_EMP_Id"]);
            RAT_VHT_Id = Utility.Util.CheckForNullInteger(dr["RAT_VHT_Id"]);
            RAT_COU_Id = Utility.Util.CheckForNullInteger(dr["RAT_COU_Id"]);
            RAT_DEO_Id = Utility.Util.CheckForNullInteger(dr["RAT_DEO_Id"]);
            // Key and value are cast straight to string. A DBNull in either column throws here
            // instead of falling back to the constructor's empty string.
            RAT_Key = (string)dr["RAT_Key"];
            RAT_Value = (string)dr["RAT_Value"];
        }
    }
}
