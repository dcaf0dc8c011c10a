/*
 * Declares ferry booking management: reading one booking, linking shipments to a booking, booking
 * it, changing its status or dirty mark, and creating or deleting booking resources. Every call
 * returns a DataContainer.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IFerry
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// This read takes FDE_Id, not the FBO_Id used by the other booking members.
        /// </summary>
        DataContainer GetSingleFerryBooking(int OFF_Id, int FDE_Id);

        DataContainer SaveFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id);
        DataContainer DeleteFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id);

        DataContainer BookBooking(int OFF_Id, int FBO_Id);
        DataContainer SetFerryBookingStatus(int OFF_Id, int FBO_Id, int FBT_Id);
        DataContainer SetFerryBookingDirty(int OFF_Id, int FBO_Id);

        /// <summary>
        /// The resource is given by office, employee and vehicle, and a single bool carries
        /// IncludeOrExclude.
        /// </summary>
        DataContainer CreateFerryBookingResource(int OFF_Id, int FBR_Id, int FBO_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, bool IncludeOrExclude);

        DataContainer SaveFerryBooking(int OFF_Id, FerryBooking mod);

        DataContainer DeleteFerryBookingResource(int OFF_Id, int FBR_Id);

        DataContainer DeleteFerryBooking(int OFF_Id, int FBO_Id);
    }
}
