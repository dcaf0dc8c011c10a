/*
 * Holds the settings of one state window and its child rows, and fills each of them from a
 * DataRow. StateWindowWindow keeps the window's position, size, display options and a set of
 * flags, and owns three child lists: columns, statuses and targets. Each child class has its own
 * *_SWW_Id field. Every Load first calls its class's LoadAsSearchResult and then copies columns by
 * name. It casts directly where a column must hold a value, and passes the other columns through
 * Utility.Util helpers. No Load fills the child lists or the HashSet selection fields; those keep
 * what construction gave them.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    //-----------------------------------
    public class StateWindowWindow : ModelBase
    {
        public int SWW_Id { get; set; }
        public int SWW_SWP_Id { get; set; }
        public int SWW_CNT_Id { get; set; }
        public string SWW_Name { get; set; }
        public int SWW_X { get; set; }
        public int SWW_Y { get; set; }
        public int SWW_Height { get; set; }
        public int SWW_Width { get; set; }
        /// <summary>
        /// These two are nullable, so they can hold "no value", which the int fields here cannot;
        /// Load fills them through CheckForNullableInteger.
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
        /// <summary>
        /// The three child lists are created in the constructor and never touched by Load, so they
        /// stay empty until a caller adds items.
        /// </summary>
        public List<StateWindowWindowColumn> StateWindowWindowColumns { get; set; }

        public List<StateWindowWindowStatus> StateWindowWindowStatuses { get; set; }
        public List<StateWindowWindowTarget> StateWindowWindowTargets { get; set; }

        /// <summary>
        /// Sets SWW_Name and all three lists to non-null values, so code that adds to the lists or
        /// reads the name right after construction needs no null checks.
        /// </summary>
        public StateWindowWindow()
        {
            SWW_Name = string.Empty;

            StateWindowWindowColumns = new List<StateWindowWindowColumn>();

            StateWindowWindowStatuses = new List<StateWindowWindowStatus>();

            StateWindowWindowTargets = new List<StateWindowWindowTarget>();
        }

        /// <summary>
        /// This is a static method marked new, so it hides the base member. Its body is empty, so
        /// every field the class sets comes from the assignments in Load after the call.
        /// </summary>
        public static new void LoadAsSearchResult(DataRow dr)
        {
        }
        //-----------------------------------
        public void Load(DataRow dr)
        {
            // This resolves to the empty static method above, so the row is read only by the
            // assignments that follow.
            LoadAsSearchResult(dr);

            // A direct unboxing cast needs the exact boxed type. A DBNull or a long in this column
            // throws InvalidCastException, and a missing column name makes the indexer throw
            // ArgumentException.
            SWW_Id = (int)dr["SWW_Id"];
            SWW_SWP_Id = (int)dr["SWW_SWP_Id"];
            // Unlike the ids around it, this column goes through the helper and is not cast, so
            // the row may carry DBNull here without the direct-cast exception.
            SWW_CNT_Id = Utility.Util.CheckForNullInteger(dr["SWW_CNT_Id"]);
            SWW_Name = (string)dr["SWW_Name"];
            SWW_X = (int)dr["SWW_X"];
            SWW_Y = (int)dr["SWW_Y"];
            SWW_Height = (int)dr["SWW_Height"];
            SWW_Width = (int)dr["SWW_Width"];
            SWW_RedColorShadeMinutes = Utility.Util.CheckForNullableInteger(dr["SWW_RedColorShadeMinutes"]);
            SWW_RedColorFullMinutes = Utility.Util.CheckForNullableInteger(dr["SWW_RedColorFullMinutes"]);
            SWW_FontSize = (int)dr["SWW_FontSize"];
            SWW_RowHeight = (int)dr["SWW_RowHeight"];
            // Each boolean flag is unboxed with (bool), so each of these columns must hold a boxed
            // bool for every row passed to Load.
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
    }

    //-----------------------------------
    public class StateWindowWindowColumn : ModelBase
    {
        public int SWK_Id { get; set; }
        public int SWK_SWW_Id { get; set; }
        public int SWK_SWC_Id { get; set; }
        public int SWK_SWU_Id { get; set; }
        public int SWK_Order { get; set; }
        public int SWK_Width { get; set; }
        /// <summary>
        /// These are the only Color fields in this file; Load fills both through
        /// CheckForNullableColor, not by a cast.
        /// </summary>
        public Microsoft.Maui.Graphics.Color SWK_FallbackForeColor { get; set; }
        public Microsoft.Maui.Graphics.Color SWK_FallbackBackColor { get; set; }

        public string SWK_DisplayName { get; set; }
        public bool SWK_SortDefault { get; set; }
        public bool SWK_SortDescending { get; set; }
        public string SWK_StringFormat { get; set; }
        public string SWK_GridFilterValue { get; set; }
        public string SWK_GridFilterOperator { get; set; }
        //------------
        public int? SCW_Width { get; set; }
        public int? SCW_SortOrder { get; set; }
        public bool? SCW_SortDescending { get; set; }


        /// <summary>
        /// Only SWK_DisplayName gets a default here. SWK_StringFormat and the two grid filter
        /// strings stay null until Load assigns them.
        /// </summary>
        public StateWindowWindowColumn()
        {
            SWK_DisplayName = string.Empty;
        }

        /// <summary>
        /// Same empty static method as in StateWindowWindow; the Load below reads nothing through
        /// it.
        /// </summary>
        public static new void LoadAsSearchResult(DataRow dr)
        {
        }
        //-----------------------------------
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SWK_Id = (int)dr["SWK_Id"];
            SWK_SWW_Id = (int)dr["SWK_SWW_Id"];
            SWK_SWC_Id = (int)dr["SWK_SWC_Id"];
            // SWK_SWU_Id is the one id in this class read through CheckForNullInteger, so its
            // column may hold DBNull, while SWK_SWW_Id and SWK_SWC_Id must not.
            SWK_SWU_Id = Utility.Util.CheckForNullInteger(dr["SWK_SWU_Id"]);
            SWK_Order = (int)dr["SWK_Order"];
            SWK_Width = (int)dr["SWK_Width"];
            SWK_FallbackForeColor = Utility.Util.CheckForNullableColor(dr["SWK_FallbackForeColor"]);
            SWK_FallbackBackColor = Utility.Util.CheckForNullableColor(dr["SWK_FallbackBackColor"]);
            SWK_DisplayName = (string)dr["SWK_DisplayName"];
            SWK_SortDefault = (bool)dr["SWK_SortDefault"];
            SWK_SortDescending = (bool)dr["SWK_SortDescending"];
            // These three strings are unboxed with (string), so a DBNull in any of them throws
            // InvalidCastException instead of giving null or an empty string.
            SWK_StringFormat = (string)dr["SWK_StringFormat"];
            SWK_GridFilterValue = (string)dr["SWK_GridFilterValue"];
            SWK_GridFilterOperator = (string)dr["SWK_GridFilterOperator"];


            // Both SCW_Width and SCW_SortOrder use CheckForNullableInteger and SCW_SortDescending
            // uses CheckForNullableBool, so these three keep a separate "no value" state.
            SCW_Width = Utility.Util.CheckForNullableInteger(dr["SCW_Width"]);
            SCW_SortOrder = Utility.Util.CheckForNullableInteger(dr["SCW_SortOrder"]);
            SCW_SortDescending = Utility.Util.CheckForNullableBool(dr["SCW_SortDescending"]);
        }
    }

    //-----------------------------------
    public class StateWindowWindowStatus : ModelBase
    {
        public int SWT_Id { get; set; }
        public int SWT_SWW_Id { get; set; }
        
        public string SWT_Name { get; set; }
        public bool SWT_Past { get; set; }
        public bool SWT_Present { get; set; }
        public bool SWT_Future { get; set; }
        public bool SWT_IncludeIncompleteDeliveryOptions { get; set; }
        public bool SWT_Exclude { get; set; }

        /// <summary>
        /// These are public fields rather than properties, each created empty where it is declared.
        /// Load never touches them, so a freshly loaded status starts with no selections.
        /// </summary>
        public HashSet<int> STS_Selections = new HashSet<int>();
        public HashSet<int> STS_Delivery_Selections = new HashSet<int>();
        public HashSet<int> STY_Selections = new HashSet<int>();
        public HashSet<int> PVT_Selections = new HashSet<int>();
        public HashSet<int> PST_Selections = new HashSet<int>();
        public HashSet<int> REG_Selections = new HashSet<int>();
        public HashSet<int> TRA_Selections = new HashSet<int>();
        public HashSet<int> CUS_Selections = new HashSet<int>();
        /// <summary>
        /// The SCO and HUB sets hold pairs, so membership needs both numbers to match: adding (3,
        /// 7) twice leaves one entry, but (3, 8) is a separate one.
        /// StateWindowWindowStatusSelection also carries its SCO and HUB ids as two columns each.
        /// </summary>
        public HashSet<(int,int)> SCO_Selections = new HashSet<(int, int)>();
        public HashSet<(int, int)> HUB_From_Selections = new HashSet<(int, int)>();
        public HashSet<(int, int)> HUB_To_Selections = new HashSet<(int, int)>();
        public HashSet<(int, int)> HUB_Any_Selections = new HashSet<(int, int)>();
        public HashSet<int> DEO_Selections = new HashSet<int>();
        

        //-----------------------------------
        public StateWindowWindowStatus()
        {
            // SWT_Name is the only property given a default; the boolean flags start false until
            // Load runs.
            SWT_Name = string.Empty;
        }

        //-----------------------------------
        public void LoadAsSearchResult(DataRow dr)
        {
            // Unlike the static versions in the two classes above, this one is an instance method
            // that sets OFF_Id. A search row therefore needs only that column.
            OFF_Id = (int)dr["OFF_Id"];
        }
        //-----------------------------------
        public void Load(DataRow dr)
        {
            // Runs first so OFF_Id is set before the SWT_ columns are read.
            LoadAsSearchResult(dr);

            OFF_Id = (int)dr["OFF_Id"];
            SWT_Id = (int)dr["SWT_Id"];
            SWT_SWW_Id = (int)dr["SWT_SWW_Id"];
            SWT_Name = (string)dr["SWT_Name"];
            SWT_Past = (bool)dr["SWT_Past"];
            SWT_Present = (bool)dr["SWT_Present"];
            SWT_Future = (bool)dr["SWT_Future"];
            SWT_IncludeIncompleteDeliveryOptions = (bool)dr["SWT_IncludeIncompleteDeliveryOptions"];
            // Every SWT_ boolean is a direct (bool) cast, so all six columns must be non-null in
            // the row.
            SWT_Exclude = (bool)dr["SWT_Exclude"];

        }
    }


    //-----------------------------------
    public class StateWindowWindowStatusSelection : ModelBase
    {
        public int SWB_Id { get; set; }
        public int SWB_SWT_Id { get; set; }
        public int SWB_STS_Id { get; set; }
        public int SWB_STS_Id_Delivery { get; set; }
        public int SWB_STY_Id { get; set; }
        public int SWB_PVT_Id { get; set; }
        public int SWB_PST_Id { get; set; }
        public int SWB_REG_Id { get; set; }

        public int SWB_TRA_Id { get; set; }
        public int SWB_CUS_Id { get; set; }
        /// <summary>
        /// The subcontractor and the hubs are each identified by two ints here, an *_OFF_Id and an
        /// id, while the other selections use a single int.
        /// </summary>
        public int SWB_SCO_OFF_Id { get; set; }
        public int SWB_SCO_Id { get; set; }

        public int SWB_HUB_OFF_Id_From { get; set; }
        public int SWB_HUB_Id_From { get; set; }
        public int SWB_HUB_OFF_Id_To { get; set; }
        public int SWB_HUB_Id_To { get; set; }
        public int SWB_HUB_OFF_Id_Any { get; set; }
        public int SWB_HUB_Id_Any { get; set; }
        public int SWB_DEO_Id { get; set; }

        //-----------------------------------
        public StateWindowWindowStatusSelection()
        {
            
        }

        //-----------------------------------
        public void LoadAsSearchResult(DataRow dr)
        {
            // Reads OFF_Id only, the same way StateWindowWindowStatus does.
            OFF_Id = (int)dr["OFF_Id"];
        }
        //-----------------------------------
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SWB_Id = (int)dr["SWB_Id"];
            SWB_SWT_Id = (int)dr["SWB_SWT_Id"];
            // Every id after SWB_Id and SWB_SWT_Id goes through CheckForNullInteger, so a
            // selection row may leave any of these columns DBNull.
            SWB_STS_Id = Utility.Util.CheckForNullInteger(dr["SWB_STS_Id"]);
            SWB_STS_Id_Delivery = Utility.Util.CheckForNullInteger(dr["SWB_STS_Id_Delivery"]);
            SWB_STY_Id = Utility.Util.CheckForNullInteger(dr["SWB_STY_Id"]);
            SWB_PVT_Id = Utility.Util.CheckForNullInteger(dr["SWB_PVT_Id"]);
            SWB_PST_Id = Utility.Util.CheckForNullInteger(dr["SWB_PST_Id"]);
            SWB_REG_Id = Utility.Util.CheckForNullInteger(dr["SWB_REG_Id"]);
            SWB_TRA_Id = Utility.Util.CheckForNullInteger(dr["SWB_TRA_Id"]);
            SWB_CUS_Id = Utility.Util.CheckForNullInteger(dr["SWB_CUS_Id"]);
            SWB_SCO_OFF_Id = Utility.Util.CheckForNullInteger(dr["SWB_SCO_OFF_Id"]);
            SWB_SCO_Id = Utility.Util.CheckForNullInteger(dr["SWB_SCO_Id"]);
            SWB_HUB_OFF_Id_From = Utility.Util.CheckForNullInteger(dr["SWB_HUB_OFF_Id_From"]);
            SWB_HUB_Id_From = Utility.Util.CheckForNullInteger(dr["SWB_HUB_Id_From"]);
            SWB_HUB_OFF_Id_To = Utility.Util.CheckForNullInteger(dr["SWB_HUB_OFF_Id_To"]);
            SWB_HUB_Id_To = Utility.Util.CheckForNullInteger(dr["SWB_HUB_Id_To"]);
            SWB_HUB_OFF_Id_Any = Utility.Util.CheckForNullInteger(dr["SWB_HUB_OFF_Id_Any"]);
            SWB_HUB_Id_Any = Utility.Util.CheckForNullInteger(dr["SWB_HUB_Id_Any"]);
            SWB_DEO_Id = Utility.Util.CheckForNullInteger(dr["SWB_DEO_Id"]);
        }
    }


    //-----------------------------------
    public class StateWindowWindowTarget : ModelBase
    {
        public int SWA_Id { get; set; }
        public int SWA_SWW_Id { get; set; }
        public int SWA_STS_Id { get; set; }

        //-----------------------------------
        public StateWindowWindowTarget()
        {
         
        }

        //-----------------------------------
        public void LoadAsSearchResult(DataRow dr)
        {
            // Sets OFF_Id from the row so that Load below starts with it filled.
            OFF_Id = (int)dr["OFF_Id"];
        }
        //-----------------------------------
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            SWA_Id = (int)dr["SWA_Id"];
            SWA_SWW_Id = (int)dr["SWA_SWW_Id"];
            // SWA_STS_Id is the only column here read through the helper; OFF_Id, SWA_Id and
            // SWA_SWW_Id must hold ints.
            SWA_STS_Id = Utility.Util.CheckForNullInteger(dr["SWA_STS_Id"]);
        }
    }
}
