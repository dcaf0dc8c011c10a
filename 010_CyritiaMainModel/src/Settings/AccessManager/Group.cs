/*
 * Maps a user group row from a DataRow. The search variant reads only id and name, while the full
 * load also reads the description and then calls SetOriginalValues.
 */
using Newtonsoft.Json;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.AccessManager
{
    public class Group : ModelBase
    {
        public Group()
        {
            // Name and description start empty, so a group built in code never holds null strings
            // before a load.
            IsActive = true;
            UGR_Name = string.Empty;
            UGR_Descr = string.Empty;
        }

        #region Properties
        public int UGR_Id { get; set; }
        public string UGR_Name { get; set; }
        public string UGR_Descr { get; set; }

        #endregion

        #region Methods Void

        public void LoadAsSearchResult(DataRow dr)
        {
            UGR_Id = (int)dr["UGR_Id"];
            UGR_Name = (string)dr["UGR_Name"];
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            UGR_Descr = (string)dr["UGR_Descr"];
            this.SetOriginalValues<Group>();
        }
        #endregion
    }
}
