/*
 * Holds a notification type and fills it from a data row in two stages. LoadAsSearchResult reads
 * the identity, name and flags a list needs, and Load adds the four message-type ids and the
 * internet availability. A model loaded only as a search result keeps the constructor defaults for
 * those extra fields.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class NotificationType : ModelBase
    {
        public int NOT_Id { get; set; }
        public int NOT_MET_Id { get; set; }
        public int NOT_MET_Id_POD { get; set; }
        public int NOT_MET_Id_QuerySet { get; set; }
        public int NOT_MET_Id_Damage { get; set; }
        public String NOT_Name { get; set; }
        public bool NOT_AvailInternet { get; set; }
        public bool NOT_Active { get; set; }
        public int SortOrder { get; set; }
    
        public NotificationType()
        {
            NOT_Name = String.Empty;
            NOT_Active = true;
            NOT_MET_Id = 0;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            NOT_Id = (int)dr["NOT_Id"];
            NOT_Name = dr["NOT_Name"].ToString();
            // Convert.ToBoolean also accepts a numeric column value, where nonzero gives true, but
            // it throws on DBNull; the direct cast on the next line needs a boxed bool exactly.
            IsDefault = Convert.ToBoolean(dr["NOT_Default"]);
            NOT_Active = (bool)dr["NOT_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            NOT_MET_Id = Util.CheckForNullInteger(dr["NOT_MET_Id"]);
            NOT_MET_Id_POD = Util.CheckForNullInteger(dr["NOT_MET_Id_POD"]);
            NOT_MET_Id_QuerySet = Util.CheckForNullInteger(dr["NOT_MET_Id_QuerySet"]);
            NOT_MET_Id_Damage = Util.CheckForNullInteger(dr["NOT_MET_Id_Damage"]);
            NOT_AvailInternet = Convert.ToBoolean(dr["NOT_AvailInternet"]);
        }
    }
}
