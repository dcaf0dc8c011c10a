/*
 * Shared surface for scan records. It exposes the delivery, office, hub, employee, vehicle, SCO_Id
 * and user ids, the scan time and comment, and the scan type both as PSY_Id and as a
 * PackageScanType. It also provides display names, the Resource and SecondaryResource cache items,
 * and status and summary strings. IsFreightBillScan and IsLoadCarrierScan let callers tell scan
 * variants apart through this one interface.
 */
using System;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.Data;

public interface IScanBase
{
	int DEL_Id { get; set; }

	int EMP_Id { get; set; }

	bool HasFinalPod { get; set; }

	ISelectableHub Hub { get; }

	int HUB_Id { get; set; }

	string HUB_Name { get; }

	bool IsFreightBillScan { get; }

	bool IsLoadCarrierScan { get; }

	int OFF_Id { get; set; }

	int OFF_Id_Resource { get; set; }

	Office Office { get; }

	string PackageId { get; }

	PackageScanType PackageScanType { get; }

	Model.Tables.PSY_PackageScanType PSY_Id { get; set; }

	string PSY_Name { get; }

	ICacheItemInterface Resource { get; }

	string ScanComment { get; set; }

	DateTime ScanTime { get; set; }

	int SCO_Id { get; set; }

	ICacheItemInterface SecondaryResource { get; }

	/// <summary>
	/// Nullable, so callers must handle scans that carry no undo time.
	/// </summary>
	DateTime? UndoScanTime { get; set; }

	int USR_Id { get; }

	int VHC_Id { get; set; }

	/// <summary>
	/// The Id of the database entry.
	/// </summary>
	int XXX_Id { get; set; }

	string GetStatusString();

	string GetSummary();
}
