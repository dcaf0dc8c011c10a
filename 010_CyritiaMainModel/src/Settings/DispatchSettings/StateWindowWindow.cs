/*
 * Models one state window layout with its status, column and target child lists, loaded from a
 * DataRow and copied as a tree. Load reads position and size in tenths of a percent and divides
 * them down to whole percent. Copy builds a clone with a zero id and appends a copy of each child
 * not marked Delete; each child's own Copy clears its id, and a status copy also copies its
 * selections. PostCopy instead works in place, clearing ids and parent ids across the whole tree
 * and marking every node Save.
 */
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.DispatchSettings
{
    public class StateWindowWindow : ModelBase
    {
        #region Properties
        /// <summary>
        /// Load never fills these lists; they start empty from the constructor.
        /// </summary>
        public List<StateWindowWindowStatus> Status { get; set; }
        public List<StateWindowWindowColumn> Columns { get; set; }
        public List<StateWindowWindowTarget> Targets { get; set; }

        public int SWW_Id { get; set; }
        public int SWW_SWP_Id { get; set; }
        public int SWW_CNT_Id { get; set; }
        public string? SWW_Name { get; set; }
        public int SWW_X { get; set; }
        public int SWW_Y { get; set; }
        /// <summary>
        /// Each int or bool property whose constructor default is non-zero or true carries
        /// Never-ignore. Such values then reach JSON even when they equal the type default, so a
        /// false or 0 is not swapped back for the constructor default on deserialization.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SWW_Height { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SWW_Width { get; set; }
        public int? SWW_RedColorShadeMinutes { get; set; }
        public int? SWW_RedColorFullMinutes { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SWW_FontSize { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SWW_RowHeight { get; set; }
        public bool SWW_GridLines { get; set; }
        public bool SWW_GroupedBold { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SWW_ShowCaption { get; set; }
        public bool SWW_ShowCreateConsignment { get; set; }
        public bool SWW_GroupShipments { get; set; }
        public bool SWW_AddressSummary { get; set; }
        public bool SWW_IncludeShipmentsConsigned { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SWW_IncludeShipmentsNonConsigned { get; set; }
        public bool SWW_IncludeShipmentsConsignments { get; set; }
        public bool SWW_IncludeExtraShipmentsConsignments { get; set; }
        public bool SWW_IncludeConsignmentsSourceShipments { get; set; }
        public bool SWW_IncludeConsignmentsExtraShipments { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SWW_IncludeConsignmentsShipments { get; set; }

        #region Filters
        public bool SWW_FilterOnEmployee { get; set; }
        public bool SWW_FilterOnRoute { get; set; }
        public bool SWW_FilterOnHub { get; set; }
        public bool SWW_FilterOnSubcontractor { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SWW_FilterOnCustomer { get; set; }
        public bool SWW_FilterOnDirection { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SWW_FilterOnFilter { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SWW_FilterOnConsignment { get; set; }
        #endregion

        #endregion

        #region Constructors
        public StateWindowWindow()
        {
            SWW_Name = string.Empty;

            // A value of 100 matches the percent scale Load produces, where a stored 1000 becomes
            // 100.
            SWW_Height = 100;
            SWW_Width = 100;
            SWW_FontSize = 8;
            SWW_RowHeight = 18;
            SWW_ShowCaption = true;
            SWW_IncludeShipmentsNonConsigned = true;

            SWW_IncludeConsignmentsShipments = true;
            SWW_FilterOnCustomer = true;
            SWW_FilterOnConsignment = true;
            SWW_FilterOnFilter = true;

            Status = new List<StateWindowWindowStatus>();
            Columns = new List<StateWindowWindowColumn>();
            Targets = new List<StateWindowWindowTarget>();
        }
        /// <summary>
        /// Chains the default constructor first, so the child lists exist before Load runs.
        /// </summary>
        public StateWindowWindow(DataRow dr) : this()
        {
            Load(dr);
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            SWW_SWP_Id = (int)dr["SWW_SWP_Id"];
            // SWW_CNT_Id goes through Util.CheckForNullInteger rather than a direct cast, which
            // would throw on DBNull.
            SWW_CNT_Id = Util.CheckForNullInteger(dr["SWW_CNT_Id"]);
            // Stored values are divided by 10 with integer division, so 455 becomes 45 and the
            // last digit is dropped.
            SWW_X = MillsToPercent((int)dr["SWW_X"]);
            SWW_Y = MillsToPercent((int)dr["SWW_Y"]);
            SWW_Height = MillsToPercent((int)dr["SWW_Height"]);
            SWW_Width = MillsToPercent((int)dr["SWW_Width"]);
            // The two minute thresholds use the nullable helper, which matches their int?
            // properties.
            SWW_RedColorShadeMinutes = Util.CheckForNullableInteger(dr["SWW_RedColorShadeMinutes"]);
            SWW_RedColorFullMinutes = Util.CheckForNullableInteger(dr["SWW_RedColorFullMinutes"]);
            // Font size and row height are read as stored, without the mill conversion applied to
            // position and size.
            SWW_FontSize = (int)dr["SWW_FontSize"];
            SWW_RowHeight = (int)dr["SWW_RowHeight"];
            SWW_GridLines = (bool)dr["SWW_GridLines"];
            SWW_GroupedBold = (bool)dr["SWW_GroupedBold"];
            SWW_ShowCaption = (bool)dr["SWW_ShowCaption"];
            SWW_ShowCreateConsignment = (bool)dr["SWW_ShowCreateConsignment"];
            SWW_FilterOnEmployee = (bool)dr["SWW_FilterOnEmployee"];
            SWW_FilterOnRoute = (bool)dr["SWW_FilterOnRoute"];
            SWW_FilterOnHub = (bool)dr["SWW_FilterOnHub"];
            SWW_FilterOnSubcontractor = (bool)dr["SWW_FilterOnSubcontractor"];
            SWW_FilterOnCustomer = (bool)dr["SWW_FilterOnCustomer"];
            SWW_FilterOnDirection = (bool)dr["SWW_FilterOnDirection"];
            SWW_FilterOnFilter = (bool)dr["SWW_FilterOnFilter"];
            SWW_FilterOnConsignment = (bool)dr["SWW_FilterOnConsignment"];
            SWW_GroupShipments = (bool)dr["SWW_GroupShipments"];
            SWW_AddressSummary = (bool)dr["SWW_AddressSummary"];
            SWW_IncludeShipmentsConsigned = (bool)dr["SWW_IncludeShipmentsConsigned"];
            SWW_IncludeShipmentsNonConsigned = (bool)dr["SWW_IncludeShipmentsNonConsigned"];
            SWW_IncludeShipmentsConsignments = (bool)dr["SWW_IncludeShipmentsConsignments"];
            SWW_IncludeExtraShipmentsConsignments = (bool)dr["SWW_IncludeExtraShipmentsConsignments"];
            SWW_IncludeConsignmentsSourceShipments = (bool)dr["SWW_IncludeConsignmentsSourceShipments"];
            SWW_IncludeConsignmentsExtraShipments = (bool)dr["SWW_IncludeConsignmentsExtraShipments"];
            SWW_IncludeConsignmentsShipments = (bool)dr["SWW_IncludeConsignmentsShipments"];
        }
        #endregion

        #region Methods Void
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SWW_Id = (int)dr["SWW_Id"];
            SWW_Name = (string)dr["SWW_Name"];
        }
        /// <summary>
        /// Truncates toward zero, so 999 gives 99 and -5 gives 0.
        /// </summary>
        private static int MillsToPercent(int mill) => mill / 10;
        #endregion

        #region Methods Function
        public StateWindowWindow Copy()
        {
            // Child Copy methods clear only the child's own id; parent id fields such as
            // SWT_SWW_Id are reset only by PostCopy.
            StateWindowWindow copy = this.Clone<StateWindowWindow>();

            copy.SWW_Id = 0;
            copy.SaveAction = ModelBase.SaveActions.Save;

            // Children marked Delete are not appended, so pending deletions are not carried into
            // the copy.
            foreach (StateWindowWindowStatus status in Status)
            {
                if (status.SaveAction != ModelBase.SaveActions.Delete)
                {
                    copy.Status.Add(status.Copy());
                }
            }

            foreach (StateWindowWindowColumn column in Columns)
            {
                if (column.SaveAction != ModelBase.SaveActions.Delete)
                {
                    copy.Columns.Add(column.Copy());
                }
            }

            foreach (StateWindowWindowTarget target in Targets)
            {
                if (target.SaveAction != ModelBase.SaveActions.Delete)
                {
                    copy.Targets.Add(target.Copy());
                }
            }

            return copy;
        }
        /// <summary>
        /// Resets this instance and its whole tree in place, including status selections, which
        /// Copy reaches only through the status Copy. Every node gets Save, a zero id and a zero
        /// parent id. Nodes marked Delete are not skipped, unlike in Copy.
        /// </summary>
        public void PostCopy()
        {
            this.SaveAction = ModelBase.SaveActions.Save;
            this.SWW_Id = 0;
            foreach (StateWindowWindowTarget target in this.Targets)
            {
                target.SaveAction = ModelBase.SaveActions.Save;
                target.SWA_Id = 0;
                target.SWA_SWW_Id = 0;
            }
            foreach (StateWindowWindowStatus status in this.Status)
            {
                status.SaveAction = ModelBase.SaveActions.Save;
                status.SWT_Id = 0;
                status.SWT_SWW_Id = 0;

                // Selections form a second level, and their SWB_SWT_Id parent link is cleared
                // along with their own id.
                foreach (StateWindowWindowStatusSelection statusSelection in status.Selections)
                {
                    statusSelection.SaveAction = ModelBase.SaveActions.Save;
                    statusSelection.SWB_Id = 0;
                    statusSelection.SWB_SWT_Id = 0;
                }
            }
            foreach (StateWindowWindowColumn column in this.Columns)
            {
                column.SaveAction = ModelBase.SaveActions.Save;
                column.SWK_Id = 0;
                column.SWK_SWW_Id = 0;
            }
        }
        #endregion
    }
}
