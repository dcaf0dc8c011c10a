/*
 * Maps a user account row from a DataRow, with the permission and group lists starting empty for
 * callers to fill. The search variant reads identity, office, barred and active values. The full
 * load adds the remote access and authentication flags and then calls SetOriginalValues.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.AccessManager
{
    public class User : ModelBase
    {
        public User()
        {
            IsActive = true;
            Permissions = new List<Permission>();
            MemberOfGroups = new List<Group>();
        }

        #region Properties
        public int USR_Id { get; set; }
        public int USR_EMP_Id { get; set; }
        public int USR_EMP_OFF_Id { get; set; }
        public bool USR_ExternalAuthentication { get; set; }
        public string USR_UserId { get; set; }

        public bool USR_RemoteAccessValidated { get; set; }
        public bool USR_Barred { get; set; }
        public bool USR_RemoteAccess { get; set; }
        /// <summary>
        /// Alias for the base IsActive, so setting either one changes the other.
        /// </summary>
        public bool USR_Active { get { return IsActive; } set { IsActive = value; } }

        public List<Permission> Permissions { get; set; }
        public List<Group> MemberOfGroups { get; set; }

        #endregion

        #region Methods Void

        public void LoadAsSearchResult(DataRow dr)
        {
            // The base OFF_Id and USR_EMP_OFF_Id both come from the USR_EMP_OFF_Id column, so
            // after a load they are equal.
            OFF_Id = (int)dr["USR_EMP_OFF_Id"];
            USR_Id = (int)dr["USR_Id"];
            USR_UserId = (string)dr["USR_UserId"];
            USR_EMP_OFF_Id = OFF_Id;
            USR_EMP_Id = (int)dr["USR_EMP_Id"];
            USR_Barred = (bool)dr["USR_Barred"];
            IsActive = (bool)dr["USR_Active"];
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            USR_RemoteAccess = (bool)dr["USR_RemoteAccess"];
            USR_ExternalAuthentication = (bool)dr["USR_ExternalAuthentication"];
            USR_RemoteAccessValidated = (bool)dr["USR_RemoteAccessValidated"];
            // Called after every field is set, so whatever it records reflects the fully loaded
            // row.
            this.SetOriginalValues<User>();
        }
        #endregion
    }
}
