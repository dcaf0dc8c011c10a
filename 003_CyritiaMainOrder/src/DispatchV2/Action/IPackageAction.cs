/*
 * Registers package scans. Terminal and floor-check scans return a list of ints, a load-carrier
 * scan returns a LoadCarrierScan, and unknown packages or freight bills return an int id. Packages
 * can also be added to or removed from a consignment. Most calls carry the office, user, hub and
 * resource identity (OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id) plus the PSY_Id scan type.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.Action;

public interface IPackageAction
{
	List<int> RegisterFloorCheckTerminalScan(
		int OFF_Id,
		int PAC_Id,
		int HUB_Id,
		int LCA_Id,
		int USR_Id,
		int OFF_Id_Resource,
		int EMP_Id,
		int VHC_Id,
		int SCO_Id,
		int PSY_Id,
		DateTime? scanTime,
		string comment,
		int? PSC_BatchId);

	LoadCarrierScan RegisterLoadCarrierScan(int OFF_Id, int LCA_Id, int PAC_Id, int HUB_Id, int USR_Id);

	/// <summary>
	/// DEL_Id is the only parameter with a default value, which is 0. scanTime, batch id and
	/// coordinates are nullable but not optional, so a caller must pass null explicitly to omit
	/// them.
	/// </summary>
	List<int> RegisterTerminalScan(
		int OFF_Id,
		int PAC_Id,
		int SHI_Id,
		int HUB_Id,
		int LCA_Id,
		int USR_Id,
		int OFF_Id_Resource,
		int EMP_Id,
		int VHC_Id,
		int SCO_Id,
		int PSY_Id,
		bool undo,
		DateTime? scanTime,
		string PSC_Comment,
		string PSC_Routes,
		int? PSC_BatchId,
		decimal? PSC_Latitude,
		decimal? PSC_Longitude,
		int DEL_Id = 0);

	/// <summary>
	/// Unlike RegisterUnknownPackage, this method takes no scanTime parameter.
	/// </summary>
	int RegisterUnknownFreightBill(
		int OFF_Id,
		int USR_Id,
		int HUB_Id,
		int OFF_Id_Resource,
		int EMP_Id,
		int VHC_Id,
		int SCO_Id,
		int PSY_Id,
		string DEL_FreightBill,
		bool undo,
		decimal? Latitude,
		decimal? Longitude);

	int RegisterUnknownPackage(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string PAC_PackageId, bool undo, DateTime? scanTime, decimal? Latitude, decimal? Longitude);

	bool ResourceAddPackageToConsignmentScan(int OFF_Id, int DEL_Id, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);

	bool ResourceRemovePackageFromConsignment(int OFF_Id, int DEL_Id_Consignment, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);
}
