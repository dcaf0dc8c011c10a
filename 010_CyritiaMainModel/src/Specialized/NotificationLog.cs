/*
 * Loads a notification log entry and its linked mail record (the MPL_ fields) from one data row.
 * The row constructor calls Load, which reads OFF_Id through LoadAsSearchResult and then fills
 * every NOL_ and MPL_ property. Columns read by a direct cast must be non-null, while those read
 * through Util helpers are allowed to be empty.
 */
using Cyritia.Main.Utility;

using System;
using System.Data;
using System.Data.Common;

namespace Cyritia.Main.Model.Specialized
{
    public class NotificationLog : Order.OrderModelBase
    {
        /// <summary>
        /// Routes the base class's generic Id to NOL_Id, so setting either one changes the same
        /// value.
        /// </summary>
        public override int Id { get { return NOL_Id; } set { NOL_Id = value; } }
        #region Properties

        public int NOL_Id { get; set; }
        public int NOL_MPL_Id { get; set; }
        public int NOL_MET_Id { get; set; }
        public int NOL_REP_Id { get; set; }
        public int NOL_DEL_Id { get; set; }
        public int NOL_POD_Id { get; set; }
        public int NOL_STS_Id { get; set; }
        public int NOL_DAM_Id { get; set; }
        public int NOL_QUR_Id { get; set; }
        public int NOL_NOR_Id { get; set; }
        public int NOL_PSC_Id { get; set; }
        public int NOL_FBS_Id { get; set; }
        public bool NOL_IsRouted { get; set; }
        public string NOL_Receiver { get; set; }
        public DateTime NOL_Date { get; set; }
        public DateTime NOL_EarliestDeliveryDateTime { get; set; }
        public DateTime NOL_LatestDeliveryDateTime { get; set; }
        /// <summary>
        /// These two times are nullable, unlike the other dates, so a missing estimate can stay
        /// null.
        /// </summary>
        public DateTime? NOL_EstimatedPickupTime { get; set; }
        public DateTime? NOL_EstimatedDeliveryTime { get; set; }

        //--- MPL_
        public int MPL_Id { get; set; }
        public string MPL_Sender { get; set; }
        public string MPL_Subject { get; set; }
        public string MPL_Body { get; set; }
        public bool MPL_HasAttachments { get; set; }
        public bool MPL_ResultOk { get; set; }
        public string MPL_ErrorMessage { get; set; }
        #endregion

        /// <summary>
        /// MPL_Body and MPL_ErrorMessage are not set here, so they start as null.
        /// </summary>
        public NotificationLog()
        {
            NOL_Receiver = string.Empty;
            MPL_Sender = string.Empty;
            MPL_Subject = string.Empty;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor. Load assigns the three strings that
        /// constructor sets, so they still end up holding the row's values.
        /// </summary>
        public NotificationLog(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        /// <summary>
        /// Direct casts are used for OFF_Id, NOL_Id, NOL_REP_Id, NOL_DEL_Id, NOL_IsRouted,
        /// NOL_Receiver and the three non-nullable dates. Any of these throws InvalidCastException
        /// on DBNull and stops the load part way. The other NOL_ ids and every MPL_ column go
        /// through Util helpers instead.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            NOL_Id = (int)dr["NOL_Id"];
            NOL_MPL_Id = Util.CheckForNullInteger(dr["NOL_MPL_Id"]);
            NOL_MET_Id = Util.CheckForNullInteger(dr["NOL_MET_Id"]);
            NOL_REP_Id = (int)dr["NOL_REP_Id"];
            NOL_DEL_Id = (int)dr["NOL_DEL_Id"];
            NOL_POD_Id = Util.CheckForNullInteger(dr["NOL_POD_Id"]);
            NOL_STS_Id = Util.CheckForNullInteger(dr["NOL_STS_Id"]);
            NOL_DAM_Id = Util.CheckForNullInteger(dr["NOL_DAM_Id"]);
            NOL_QUR_Id = Util.CheckForNullInteger(dr["NOL_QUR_Id"]);
            NOL_NOR_Id = Util.CheckForNullInteger(dr["NOL_NOR_Id"]);
            NOL_PSC_Id = Util.CheckForNullInteger(dr["NOL_PSC_Id"]);
            NOL_FBS_Id = Util.CheckForNullInteger(dr["NOL_FBS_Id"]);
            NOL_IsRouted = (bool)dr["NOL_IsRouted"];
            NOL_Receiver = (string)dr["NOL_Receiver"];
            NOL_Date = (DateTime)dr["NOL_Date"];
            NOL_EarliestDeliveryDateTime = (DateTime)dr["NOL_EarliestDeliveryDateTime"];
            NOL_LatestDeliveryDateTime = (DateTime)dr["NOL_LatestDeliveryDateTime"];
            // CheckForNullableDate feeds a DateTime? property, so an empty column can be kept as
            // null rather than turned into a date.
            NOL_EstimatedPickupTime = Util.CheckForNullableDate(dr["NOL_EstimatedPickupTime"]);
            NOL_EstimatedDeliveryTime = Util.CheckForNullableDate(dr["NOL_EstimatedDeliveryTime"]);

            // Every mail column goes through a helper; none is read by a direct cast.
            MPL_Id = Util.CheckForNullInteger(dr["MPL_Id"]);
            MPL_Sender = Util.CheckForNullableString(dr["MPL_Sender"]);
            MPL_Subject = Util.CheckForNullableString(dr["MPL_Subject"]);
            MPL_Body = Util.CheckForNullableString(dr["MPL_Body"]);
            MPL_HasAttachments = Util.CheckForNullBool(dr["MPL_HasAttachments"]);
            MPL_ResultOk = Util.CheckForNullBool(dr["MPL_ResultOk"]);
            MPL_ErrorMessage = Util.CheckForNullableString(dr["MPL_ErrorMessage"]);
        }
    }
}
