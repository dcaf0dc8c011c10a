/*
 * Holds one SWW_ record as a cache item and fills it from a DataRow, with the row constructor
 * calling Load, which calls LoadAsSearchResult. Unlike StateWindowSettings, OFF_Id is read from
 * the row itself. Position, size, filter and include values are read with direct casts, while
 * SWW_CNT_Id and the two red-colour minute values go through Util helpers.
 */
using NodaTime;
using NodaTime.Text;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    #region Class StateWindowWindow

    public class StateWindowWindow : CacheItemModelBase
    {
        /// <summary>
        /// Read from the row's SWG_Id column, the same column name StateWindowSettings reads into
        /// its inherited Id.
        /// </summary>
        public int SWG_Id { get; set; }
        public int SWW_SWP_Id { get; set; }
        /// <summary>
        /// Plain int, read through Util.CheckForNullInteger rather than a cast, so the stored value
        /// has no null state; a new instance holds 0.
        /// </summary>
        public int SWW_CNT_Id { get; set; }
        /// <summary>
        /// Position and size are raw ints with no range check, so negative or zero values from the
        /// row are kept as stored.
        /// </summary>
        public int SWW_X { get; set; }
        public int SWW_Y { get; set; }
        public int SWW_Height { get; set; }
        public int SWW_Width { get; set; }
        /// <summary>
        /// These two minute values are int? and read through Util.CheckForNullableInteger, so
        /// either can be null independently of the other.
        /// </summary>
        public int? SWW_RedColorShadeMinutes { get; set; }
        public int? SWW_RedColorFullMinutes { get; set; }
        public int SWW_FontSize { get; set; }
        public int SWW_RowHeight { get; set; }
        public bool SWW_GridLines { get; set; }
        public bool SWW_GroupedBold { get; set; }
        public bool SWW_ShowCaption { get; set; }
        public bool SWW_ShowCreateConsignment { get; set; }
        public bool SWW_FilterOnEmployee { get; set; }
        public bool SWW_FilterOnRoute { get; set; }
        public bool SWW_FilterOnHub { get; set; }
        public bool SWW_FilterOnSubcontractor { get; set; }
        public bool SWW_FilterOnCustomer { get; set; }
        public bool SWW_FilterOnDirection { get; set; }
        public bool SWW_FilterOnFilter { get; set; }
        public bool SWW_FilterOnConsignment { get; set; }
        public bool SWW_GroupShipments { get; set; }
        public bool SWW_AddressSummary { get; set; }
        public bool SWW_IncludeShipmentsConsigned { get; set; }
        public bool SWW_IncludeShipmentsNonConsigned { get; set; }
        public bool SWW_IncludeShipmentsConsignments { get; set; }
        public bool SWW_IncludeExtraShipmentsConsignments { get; set; }
        public bool SWW_IncludeConsignmentsSourceShipments { get; set; }
        public bool SWW_IncludeConsignmentsExtraShipments { get; set; }
        public bool SWW_IncludeConsignmentsShipments { get; set; }

        #region Constructors/Destructors
        public StateWindowWindow() {}
        public StateWindowWindow(DataRow dr) { Load(dr); }
        #endregion

        #region Methods
        /// <summary>
        /// A missing column throws ArgumentException and a DBNull in any column read by cast throws
        /// InvalidCastException, leaving the properties assigned before it already overwritten.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["SWW_Id"];
            Name = (string)dr["SWW_Name"];
            SWG_Id = (int)dr["SWG_Id"];
            SWW_SWP_Id = (int)dr["SWW_SWP_Id"];
            SWW_CNT_Id = Util.CheckForNullInteger(dr["SWW_CNT_Id"]);
            Name = (string)dr["SWW_Name"];
            SWW_X = (int)dr["SWW_X"];
            SWW_Y = (int)dr["SWW_Y"];
            SWW_Height = (int)dr["SWW_Height"];
            SWW_Width = (int)dr["SWW_Width"];
            SWW_RedColorShadeMinutes = Util.CheckForNullableInteger(dr["SWW_RedColorShadeMinutes"]);
            SWW_RedColorFullMinutes = Util.CheckForNullableInteger(dr["SWW_RedColorFullMinutes"]);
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
        /// <summary>
        /// Only forwards to LoadAsSearchResult, which is also what the row constructor runs.
        /// </summary>
        public void Load(DataRow dr)  {  LoadAsSearchResult(dr);  }
        #endregion
    }
    #endregion
}
