/*
 * Models an assignment list for a driver, vehicle or working session, with its type flags,
 * scanning batch and output URL. It also carries the shipments and deliveries that belong to it.
 * It can be built empty, or straight from a data row, in which case the constructor fills it
 * through Load. Load fills only the list's own columns, so Shipments and Deliveries remain the
 * empty lists the constructor makes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
using NodaTime.Extensions;
using NodaTime.Calendars;
using NodaTime.Text;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Model
{
    public class AssignmentList : ModelBase
    {
        #region Variables

        public int ALI_Id { get; set; }
        public int ALI_USR_Id { get; set; } // Creat by user
        public int ALI_OFF_Id_Resource { get; set; }
        public int ALI_EMP_Id { get; set; } // Driver (0 if empty)
        public int ALI_VHC_Id { get; set; } // Vehicle (0 if empty)
        public int ALI_WSE_Id { get; set; } // WorkingSession (0 if empty)
        public int ALI_SCO_Id { get; set; }
        public int ALI_ROU_Id { get; set; } // Route
        public int ALI_HUB_Id { get; set; } // Choosen hub
        public DateTime ALI_CreateDate { get; set; }
        /// <summary>
        /// A NodaTime LocalDate holds a calendar date with no time or zone; the nullable type lets
        /// an unset order date stay null.
        /// </summary>
        public LocalDate? ALI_OrderDate { get; set; }
        public bool ALI_Pickup { get; set; }
        public bool ALI_LineHaul { get; set; }
        public bool ALI_Delivery { get; set; }
        public bool ALI_PointToPoint { get; set; }
        public bool ALI_GroupByHub { get; set; }
        public int? ALI_ScanningBatchId { get; set; }
        public string ALI_ScanningBatchComment { get; set; }
        public bool ALI_IncludeShipmentsWithoutWorkingSession { get; set; }
        public string ALI_Url { get; set; }
        public bool ALI_Printed { get; set; }

        public bool ALI_Active { get { return IsActive; } set { IsActive = value; } }

        #endregion

        #region Extended Properties

        public List<AssignmentListShipment> Shipments { get; set; }

        public List<Delivery> Deliveries { get; set; }

        #endregion

        public AssignmentList()
        {
            Shipments = new List<AssignmentListShipment>();
            Deliveries = new List<Cyritia.Main.Model.Order.Delivery>();
        }

        /// <summary>
        /// Chains to the parameterless constructor and then loads. An exception from a bad column
        /// escapes the constructor, so no partly loaded instance is ever returned.
        /// </summary>
        public AssignmentList(DataRow dr)
            : this()
        {
            Shipments = new List<AssignmentListShipment>();
            Deliveries = new List<Cyritia.Main.Model.Order.Delivery>();
            Load(dr);
        }

        #region Load

        public void Load(DataRow dr)
        {
            // The office, list, user and resource-office ids, the create date and the flags are
            // direct casts that throw on DBNull. The remaining ids, the order date and the batch
            // id go through Util helpers.
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.ALI_Id = (Int32)dr["ALI_Id"];
            this.ALI_USR_Id = (Int32)dr["ALI_USR_Id"];
            this.ALI_OFF_Id_Resource = (Int32)dr["ALI_OFF_Id_Resource"];
            this.ALI_EMP_Id = Util.CheckForNullInteger(dr["ALI_EMP_Id"]);
            this.ALI_VHC_Id = Util.CheckForNullInteger(dr["ALI_VHC_Id"]);
            this.ALI_WSE_Id = Util.CheckForNullInteger(dr["ALI_WSE_Id"]);
            this.ALI_SCO_Id = Util.CheckForNullInteger(dr["ALI_SCO_Id"]);
            this.ALI_ROU_Id = Util.CheckForNullInteger(dr["ALI_ROU_Id"]);
            this.ALI_HUB_Id = Util.CheckForNullInteger(dr["ALI_HUB_Id"]);
            this.ALI_CreateDate = (DateTime)dr["ALI_CreateDate"];
            this.ALI_OrderDate = Util.CheckForNullableLocalDate(dr["ALI_OrderDate"]);
            this.ALI_Pickup = (bool)dr["ALI_Pickup"];
            this.ALI_LineHaul = (bool)dr["ALI_LineHaul"];
            this.ALI_Delivery = (bool)dr["ALI_Delivery"];
            this.ALI_PointToPoint = (bool)dr["ALI_PointToPoint"];
            this.ALI_GroupByHub = (bool)dr["ALI_GroupByHub"];
            // Stored in an int?, so unlike the other ids it can hold null.
            this.ALI_ScanningBatchId = Util.CheckForNullableInteger(dr["ALI_ScanningBatchId"]);
            // A null comment becomes null; the URL is a direct cast, so a null URL in the database
            // throws.
            this.ALI_ScanningBatchComment = dr["ALI_ScanningBatchComment"] as string;
            this.ALI_IncludeShipmentsWithoutWorkingSession = (bool)dr["ALI_IncludeShipmentsWithoutWorkingSession"];
            this.ALI_Url = (string)dr["ALI_Url"];
            this.ALI_Printed = (bool)dr["ALI_Printed"];
            // Writes the inherited IsActive, which this property reads back.
            this.ALI_Active = (bool)dr["ALI_Active"];
        }

        #endregion
    }
}
