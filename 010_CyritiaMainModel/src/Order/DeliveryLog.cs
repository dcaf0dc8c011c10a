/*
 * Holds one delivery log entry recording statuses, resources, route and user at a logged time,
 * filled from a DataRow. Identifiers needed for every entry are cast directly. The optional ones
 * go through Util.CheckForNullInteger.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryLog : OrderModelBase
    {
        public override int Id
        {
            get => DLO_Id;
            set => DLO_Id = value;
        }

        /// <summary>
        /// Id reads and writes DLO_Id.
        /// </summary>
        public int DLO_Id { get; set; }
        public int DLO_DEL_Id { get; set; }
        public int DLO_SHI_Id { get; set; }
        public int DLO_DEL_STS_Id { get; set; }
        public int DLO_SHI_STS_Id { get; set; }
        public int DLO_DMS_Id { get; set; }
        public int DLO_SSS_Id { get; set; }
        public int DLO_HDS_Id { get; set; }
        public int DLO_OFF_Id_Resource { get; set; }
        public int DLO_EMP_Id { get; set; }
        public int DLO_VHC_Id { get; set; }
        public int DLO_WSE_Id { get; set; }
        public int DLO_SCO_Id { get; set; }
        public int DLO_ROU_OFF_Id { get; set; }
        public int DLO_ROU_Id { get; set; }
        public int DLO_USR_Id { get; set; }
        public int DLO_DDL_Id { get; set; }
        public bool DLO_OrderChanged { get; set; }
        public bool DLO_OrderViewed { get; set; }
        public DateTime DLO_LogTime { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DLO_Id = (int)dr["" + nameof(DLO_Id) + ""];
            DLO_DEL_Id = (int)dr["" + nameof(DLO_DEL_Id) + ""];
            // The shipment Id and both status Ids are cast directly, so every log row must carry
            // them.
            DLO_SHI_Id = (int)dr["" + nameof(DLO_SHI_Id) + ""];
            DLO_DEL_STS_Id = (int)dr["" + nameof(DLO_DEL_STS_Id) + ""];
            DLO_SHI_STS_Id = (int)dr["" + nameof(DLO_SHI_STS_Id) + ""];
            // From here the resource, route, user and dimension-log links go through
            // CheckForNullInteger. DLO_OFF_Id_Resource, between them, is cast directly.
            DLO_DMS_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_DMS_Id) + ""]);
            DLO_SSS_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_SSS_Id) + ""]);
            DLO_HDS_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_HDS_Id) + ""]);
            // This is a separate column from the OFF_Id assigned at the start of Load.
            DLO_OFF_Id_Resource = (int)dr["" + nameof(DLO_OFF_Id_Resource) + ""];
            DLO_EMP_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_EMP_Id) + ""]);
            DLO_VHC_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_VHC_Id) + ""]);
            DLO_WSE_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_WSE_Id) + ""]);
            DLO_SCO_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_SCO_Id) + ""]);
            DLO_ROU_OFF_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_ROU_OFF_Id) + ""]);
            DLO_ROU_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_ROU_Id) + ""]);
            DLO_USR_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_USR_Id) + ""]);
            DLO_DDL_Id = Util.CheckForNullInteger(dr["" + nameof(DLO_DDL_Id) + ""]);
            DLO_OrderChanged = (bool)dr["" + nameof(DLO_OrderChanged) + ""];
            DLO_OrderViewed = (bool)dr["" + nameof(DLO_OrderViewed) + ""];
            // A DBNull log time throws InvalidCastException.
            DLO_LogTime = (DateTime)dr["" + nameof(DLO_LogTime) + ""];
        }
    }
}
