/*
 * Maps an access permission row from a DataRow into flat fields, plus a Children list that callers
 * can fill to form a tree.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.AccessManager
{
    public class Permission : ModelBase
    {
        #region Properties
        public int AOB_Id { get; set; }
        public string? AOB_Name { get; set; }
        public int AOB_AOB_Id_Parent { get; set; }
        public int ACL_Id { get; set; }
        #endregion

        #region Methods Void
        public void Load(DataRow dr)
        {
            AOB_Id = (int)dr["AOB_Id"];
            // Active is forced to true on every load; no column is read for it.
            IsActive = true;
            AOB_Name = (string)dr["AOB_Name"];
            AOB_AOB_Id_Parent = (int)dr["AOB_AOB_Id_Parent"];
            ACL_Id = (int)dr["ACL_Id"];
            this.SetOriginalValues<Permission>();
        }
        #endregion

        /// <summary>
        /// Children is left out of System.Text.Json output, so a serialized permission stays flat.
        /// </summary>
        [JsonIgnore]
        public List<Permission> Children { get; set; } = new List<Permission>();
    }
}
