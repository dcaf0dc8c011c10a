/*
 * Cache item holding settings tied to a user id and an office id: default reference ids, a map
 * position, printer names and dispatch-map display flags. The row constructor and Load both run
 * LoadAsSearchResult, which reads every column by name in one pass. Id, OFF_Id and ParentId are
 * inherited, and ParentId takes UOS_USR_Id. Reference ids and the two free-text columns go through
 * Util, while coordinates, printers and flags are cast directly.
 */
using System.Data;
using System.Text.Json;
using NodaTime;
using Microsoft.Maui.Graphics;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
	public class UserOfficeSetting : CacheItemModelBase
	{
		public int UOS_OSE_Id { get; set; }

		public int UOS_HUB_Id { get; set; }

		public int UOS_SWG_Id { get; set; }

		public int UOS_SFI_Id { get; set; }

		public int UOS_OCS_Id_Order { get; set; }

		public int UOS_OCS_Id_Consolidation { get; set; }

		public int UOS_OCS_Id_PriceItemCost { get; set; }

		public int UOS_OCS_Id_Consignment { get; set; }

		public int UOS_OCS_Id_Shipment { get; set; }

		public int UOS_REG_Id { get; set; }

		/// <summary>
		/// Kept as one string exactly as read; nothing in this class splits or parses it.
		/// </summary>
		public string UOS_DispatchRegions { get; set; }

		public int UOS_ROS_Id { get; set; }

		public decimal UOS_Latitude { get; set; }

		public decimal UOS_Longitude { get; set; }

		public decimal UOS_ZoomLevel { get; set; }

		public string UOS_FreightBillPrinter { get; set; }

		public string UOS_PackageLabelPrinter { get; set; }

		public string UOS_AssignmentListPrinter { get; set; }

		public bool UOS_RegionNone { get; set; }

		public bool UOS_CenterResource { get; set; }

		public bool UOS_DispatchMapShowAddressSortOrder { get; set; }

		public bool UOS_DispatchMapShowAddressDescr { get; set; }

		public bool UOS_DispatchMapShowAddressLines { get; set; }

		public bool UOS_DispatchMapShowAddressDelayIndicators { get; set; }

		public bool UOS_DispatchMapShowAddressEta { get; set; }

		public bool UOS_DispatchMapShowAddressPickupDeliveryIndicators { get; set; }

		public bool UOS_DispatchMapShowAssignedShipments { get; set; }

		public bool UOS_DispatchMapShowPrePlannedShipments { get; set; }

		public bool UOS_DispatchMapShowShipmentSuggestions { get; set; }

		public bool UOS_DispatchMapShowOnlyTodaysShipments { get; set; }

		public bool UOS_DispatchMapShowSelectedShipments { get; set; }

		public bool UOS_DispatchMapShowShipmentsWithoutResource { get; set; }

		/// <summary>
		/// Raw text read from UOS_ClientUIState; nothing here parses it.
		/// </summary>
		public string UOS_ClientUIState { get; set; }

		/// <summary>
		/// Empty instance with default values, for callers that set the properties themselves.
		/// </summary>
		public UserOfficeSetting()
		{

		}

		public UserOfficeSetting(DataRow dr) 
		{
			Load(dr);
		}

		public void LoadAsSearchResult(DataRow dr)
		{
			// These three are cast without a null check, so each column must be present and hold a
			// non-null int.
			OFF_Id = (int)dr["OFF_Id"];
			Id = (int)dr["UOS_Id"];
			ParentId = (int)dr["UOS_USR_Id"];
                // These reference ids go through Util instead of a cast, so unlike the later lines
                // they are not unboxed directly from the row value.
                UOS_OSE_Id = Util.CheckForNullInteger(dr["UOS_OSE_Id"]);
                UOS_HUB_Id = Util.CheckForNullInteger(dr["UOS_HUB_Id"]);
                UOS_SWG_Id = Util.CheckForNullInteger(dr["UOS_SWG_Id"]);
                UOS_SFI_Id = Util.CheckForNullInteger(dr["UOS_SFI_Id"]);
                UOS_OCS_Id_Order = Util.CheckForNullInteger(dr["UOS_OCS_Id_Order"]);
                UOS_OCS_Id_Consolidation = Util.CheckForNullInteger(dr["UOS_OCS_Id_Consolidation"]);
                UOS_OCS_Id_PriceItemCost = Util.CheckForNullInteger(dr["UOS_OCS_Id_PriceItemCost"]);
                UOS_OCS_Id_Consignment = Util.CheckForNullInteger(dr["UOS_OCS_Id_Consignment"]);
                UOS_OCS_Id_Shipment = Util.CheckForNullInteger(dr["UOS_OCS_Id_Shipment"]);
			UOS_REG_Id = Util.CheckForNullInteger(dr["UOS_REG_Id"]);
                UOS_DispatchRegions = Util.CheckForNullString(dr["UOS_DispatchRegions"]);
                UOS_ClientUIState = Util.CheckForNullString(dr["UOS_ClientUIState"]);
                UOS_ROS_Id = Util.CheckForNullInteger(dr["UOS_ROS_Id"]);
			// Unboxing with (decimal) needs the column to yield a decimal; a double or a DBNull
			// throws InvalidCastException and aborts the load with earlier properties already set.
			UOS_Latitude = (decimal)dr["UOS_Latitude"];
			UOS_Longitude = (decimal)dr["UOS_Longitude"];
			UOS_ZoomLevel = (decimal)dr["UOS_ZoomLevel"];
			// Printer names are cast directly, so a DBNull in any of the three columns throws
			// instead of giving an empty name.
			UOS_FreightBillPrinter = (string)dr["UOS_FreightBillPrinter"];
			UOS_PackageLabelPrinter = (string)dr["UOS_PackageLabelPrinter"];
			UOS_AssignmentListPrinter = (string)dr["UOS_AssignmentListPrinter"];
			// Every flag from here to the end is a direct bool cast, so each column must exist and
			// be non-null; a new flag needs both a property and a line here.
			UOS_RegionNone = (bool)dr["UOS_RegionNone"];
			UOS_CenterResource = (bool)dr["UOS_CenterResource"];
			UOS_DispatchMapShowAddressSortOrder = (bool)dr["UOS_DispatchMapShowAddressSortOrder"];
			UOS_DispatchMapShowAddressDescr = (bool)dr["UOS_DispatchMapShowAddressDescr"];
			UOS_DispatchMapShowAddressLines = (bool)dr["UOS_DispatchMapShowAddressLines"];
			UOS_DispatchMapShowAddressDelayIndicators = (bool)dr["UOS_DispatchMapShowAddressDelayIndicators"];
			UOS_DispatchMapShowAddressEta = (bool)dr["UOS_DispatchMapShowAddressEta"];
			UOS_DispatchMapShowAddressPickupDeliveryIndicators = (bool)dr["UOS_DispatchMapShowAddressPickupDeliveryIndicators"];
			UOS_DispatchMapShowAssignedShipments = (bool)dr["UOS_DispatchMapShowAssignedShipments"];
			UOS_DispatchMapShowPrePlannedShipments = (bool)dr["UOS_DispatchMapShowPrePlannedShipments"];
			UOS_DispatchMapShowShipmentSuggestions = (bool)dr["UOS_DispatchMapShowShipmentSuggestions"];
			UOS_DispatchMapShowOnlyTodaysShipments = (bool)dr["UOS_DispatchMapShowOnlyTodaysShipments"];
			UOS_DispatchMapShowSelectedShipments = (bool)dr["UOS_DispatchMapShowSelectedShipments"];
			UOS_DispatchMapShowShipmentsWithoutResource = (bool)dr["UOS_DispatchMapShowShipmentsWithoutResource"];
		}

		/// <summary>
		/// Same columns as LoadAsSearchResult; this method only forwards.
		/// </summary>
		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
