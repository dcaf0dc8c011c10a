/*
 * Service contract for whole-order operations on Delivery objects. It covers creating new orders
 * and consolidations, copying one order into another, and loading from Model.Order.Delivery
 * records one at a time or in bulk. It also covers applying shipment changes, splitting and
 * merging shipments, generating scheduled orders and formatting change values. The UpdateList
 * overloads keep child collections in step with their sources. Most operations are keyed by OFF_Id
 * plus an entity id, and several of them return a bool.
 */
using System.Collections.Concurrent;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using NodaTime;

#pragma warning disable CA1754

namespace Cyritia.Main.Order.Data;

public interface IDeliveryHelper
{
	void Copy(Delivery x, Delivery y, CopyMode mode, Shipment s, int? CRE_Id_Web = null, int CNT_DEL_Id_Template = 0);

	bool CreateAddAndSaveNewAddService(int OFF_Id, int DEL_Id, int SHI_Id, int PAT_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal PAS_Quantity, string PAS_Descr);

	Delivery CreateConsolidation(Delivery subOrder, int OCT_Id);

	/// <summary>
	/// Only OFF_Id, DCT_Id and settingsSource are required. By default createShipmentAndAddresses,
	/// setPriceList and performPendingTasks are true and previousOrder is null.
	/// </summary>
	Delivery CreateNew(int OFF_Id, DCT_DeliveryCreateType DCT_Id, ICacheItemInterface settingsSource, bool createShipmentAndAddresses = true, bool setPriceList = true, Delivery? previousOrder = null, bool performPendingTasks = true);

	void EndCreateNew(Delivery del);

	/// <summary>
	/// The two overloads differ only in the USR_Id argument. Both return an int and hand back a
	/// message through the out parameter, which every implementation must assign before returning.
	/// </summary>
	int GenerateScheduledOrder(int OFF_Id, int USR_Id, LocalDate copyDate, out string returnMessage, int DEL_Id);

	int GenerateScheduledOrder(int OFF_Id, LocalDate copyDate, out string returnMessage, int DEL_Id);

	string GetFormattedChangeExistingValue(Delivery del, ShipmentChangeValue scv, int SHI_Id);

	string GetFormattedChangeNewValue(ShipmentChangeValue scv);

	Delivery LoadAndApplyShipmentChanges(ShipmentChange shipmentChange, int USR_Id);

	List<Delivery> LoadMultiple(List<Model.Order.Delivery> models, bool skipConsignmentChildAddresses = false);

	Delivery LoadSingle(Model.Order.Delivery model);

	bool MergeShipmentWithAdjacent(int OFF_Id, int SHI_Id, int USR_Id);

	/// <summary>
	/// Takes a list of OfficeIdAndId keys and returns the loaded orders in a ConcurrentDictionary
	/// keyed by int.
	/// </summary>
	ConcurrentDictionary<int, Delivery> MultiLoadOrders(List<OfficeIdAndId> deliveries);

	bool SplitShipment(int SHI_OFF_Id, int SHI_Id, int HUB_OFF_Id, int HUB_Id, int USR_Id);

	bool SplitShipmentAndSave(int SHI_OFF_Id, int SHI_Id, int HUB_OFF_Id, int HUB_Id, int USR_Id, bool AutomaticValues, bool autoDispatch, int PST_Id, int REG_Id_New_SHI, int REG_Id_Original_SHI, int OFF_Id_Resource, int VHC_Id, int VHC_Id_Trailer, int EMP_ID, int SCO_Id, bool multipleShipments, int OFF_Id_Resource_Old, int VHC_Id_Old, int VHC_Id_Trailer_Old, int EMP_ID_Old, int SCO_Id_Old, int WSE_Id_Old, decimal NextLegPercent, bool MakeSharingManual, bool OldLegIsMainShipment, bool NextLegIsMainShipment);

	/// <summary>
	/// M must derive from Model.Order.OrderModelBase, and VM must derive from
	/// ModelWrapperWithParent&lt;M&gt;. extraCreateParameters is a nullable params array, so
	/// callers may pass nothing for it.
	/// </summary>
	void UpdateList<M, VM>(IEnumerable<M> sources, ICollection<VM> targets, IOrderDataItem parent, params object[]? extraCreateParameters) where M : Model.Order.OrderModelBase where VM : ModelWrapperWithParent<M>;

	/// <summary>
	/// The new() constraint requires M to have a public parameterless constructor, which lets an
	/// implementation create M instances directly.
	/// </summary>
	void UpdateList<M>(IEnumerable<OrderDataItem<M>> source, List<M> target) where M : Model.Order.OrderModelBase, new();

	/// <summary>
	/// This overload has no constraints, and sources and targets share one element type.
	/// </summary>
	void UpdateList<VM>(ICollection<VM> sources, ICollection<VM> targets);
}
