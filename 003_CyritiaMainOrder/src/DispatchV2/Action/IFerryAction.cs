/*
 * Ferry booking operations keyed by OFF_Id. They save FerryBooking records and then book, delete,
 * mark dirty or change the status of a booking by FBO_Id. They also attach or detach shipments and
 * create or delete booking resources. SaveFerryBooking and CreateFerryBookingResource return an
 * int, and every other method returns a bool.
 */
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action;

public interface IFerryAction
{
	bool BookBooking(int OFF_Id, int FBO_Id);

	int CreateFerryBookingResource(int OFF_Id, int FBR_Id, int FBO_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, bool IncludeOrExclude);

	bool DeleteFerryBooking(int OFF_Id, int FBO_Id);

	bool DeleteFerryBookingResource(int OFF_Id, int FBR_Id);

	bool DeleteFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id);

	bool GetSingleFerryBooking(int OFF_Id, int FDE_Id);

	int SaveFerryBooking(int OFF_Id, FerryBooking mod);

	bool SaveFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id);

	bool SetFerryBookingDirty(int OFF_Id, int FBO_Id);

	bool SetFerryBookingStatus(int OFF_Id, int FBO_Id, FBT_FerryBookingStatus FBT_Id);
}
