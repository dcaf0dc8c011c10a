using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Ferry bookings with their resources and the shipments attached to them; each change returns the
/// updated data in a container.
/// </summary>
public interface IFerry
{
    /// <summary>
    /// Returns a single ferry 
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FDE_Id"></param>
    /// <returns></returns>
    DataContainer GetSingleFerryBooking(int OFF_Id, int FDE_Id);

    /// <summary>
    /// Attaches a shipment to a ferry booking.
    /// </summary>
    DataContainer SaveFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id);

    /// <summary>
    /// Removes a shipment from a ferry booking.
    /// </summary>
    DataContainer DeleteFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id);

    /// <summary>
    /// Sets status 20, DBO, DirtiedBookingOffice
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FBO_Id"></param>
    /// <returns></returns>
    DataContainer BookBooking(int OFF_Id, int FBO_Id);

    /// <summary>
    /// Sets the specified status on the specified booking
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FBO_Id"></param>
    /// <param name="FBT_Id"></param>
    /// <returns></returns>
    DataContainer SetFerryBookingStatus(int OFF_Id, int FBO_Id, int FBT_Id);

    /// <summary>
    /// Just sets the dirty flag so an admin can make a decision.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FBO_Id"></param>
    /// <returns></returns>
    DataContainer SetFerryBookingDirty(int OFF_Id, int FBO_Id);

    /// <summary>
    /// Creates a response resource.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FBR_Id"></param>
    /// <param name="FBO_Id"></param>
    /// <param name="OFF_Id_Resource"></param>
    /// <param name="EMP_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <param name="IncludeOrExclude">True = included, False = Excluded</param>
    /// <returns>the within Office_Booking saved resource</returns>
    DataContainer CreateFerryBookingResource(int OFF_Id, int FBR_Id, int FBO_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, bool IncludeOrExclude);

    /// <summary>
    /// Save booking record, a subset of fields will be updated
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="mod"></param>
    /// <returns></returns>
    DataContainer SaveFerryBooking(int OFF_Id, FerryBooking mod);

    /// <summary>
    /// Deletes a resource
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FBR_Id"></param>
    /// <returns></returns>
    DataContainer DeleteFerryBookingResource(int OFF_Id, int FBR_Id);


    /// <summary>
    /// Deletes a booking including its resources, destinations and attached shipments
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FBO_Id"></param>
    /// <returns></returns>
    DataContainer DeleteFerryBooking(int OFF_Id, int FBO_Id);
}
