/*
 * Maps a data row onto a home-delivery notification model holding office, delivery and an optional
 * message type; Load and LoadAsSearchResult read the same three columns.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch
{
    [Serializable]
    public class HomeDeliveryNotification :ModelBase
    {
        public int DEL_Id { get; set; }
        public Tables.MET_MessageType? MET_Id { get; set; }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DEL_Id = (int)dr["DEL_Id"];
            // The nullable integer is cast straight to the nullable enum, and an enum cast does no
            // range check, so any integer value is accepted.
            MET_Id = (Tables.MET_MessageType?)Util.CheckForNullableInteger(dr["MET_Id"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

        public HomeDeliveryNotification()
        {

        }
    }
}
