/*
 * Performs ferry-booking, booking-resource and ferry-shipment operations through the ferry data
 * source and passes every returned container to UpdateResult. Most methods return UpdateResult's
 * boolean. The create and save methods for resources and bookings instead return the id of the
 * first record in the returned container, or 0 when it holds none. SaveFerryShipment returns true
 * regardless of the outcome.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    /// <summary>
    /// Table: referes to FerryBooking and FerryBookingResource.
    /// </summary>
    [ClassAccess(AOB_AccessObject.Dispatch)]
    [ClassAccess(AOB_AccessObject.Trip)]
    public class FerryImplementation : Messaging, IFerryAction
    {
        protected readonly IFerry _ferryDataSource;

        /// <summary>
        /// Returns only UpdateResult's boolean; the fetched booking goes no further than the
        /// container handed to UpdateResult.
        /// </summary>
        public bool GetSingleFerryBooking(int OFF_Id, int FDE_Id)
        {
            var data = _ferryDataSource.GetSingleFerryBooking(OFF_Id, FDE_Id);
            return UpdateResult(data);  // We wait und update the results
        }

        [MethodAccess(ACL_AccessLevel.Write)]
        public bool SaveFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
        {
            var data = _ferryDataSource.SaveFerryShipment(OFF_Id, SHI_Id, FBO_Id);
            UpdateResult(data);  // We wait und update the results
            return true;
        }

        [MethodAccess(ACL_AccessLevel.Delete)]
        public bool DeleteFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
        {
            var data = _ferryDataSource.DeleteFerryShipment(OFF_Id, SHI_Id, FBO_Id);
            return UpdateResult(data);  // We wait und update the results
        }

        public bool BookBooking(int OFF_Id, int FBO_Id)
        {
            var data = _ferryDataSource.BookBooking(OFF_Id, FBO_Id);
            return UpdateResult(data);  // We wait und update the results
        }

        /// <summary>
        /// The FBT status enum is cast to int before it is passed to the data source.
        /// </summary>
        public bool SetFerryBookingStatus(int OFF_Id, int FBO_Id, FBT_FerryBookingStatus FBT_Id)
        {
            var data = _ferryDataSource.SetFerryBookingStatus(OFF_Id, FBO_Id, (int)FBT_Id);
            return UpdateResult(data);  // We wait und update the results
        }

        public bool SetFerryBookingDirty(int OFF_Id, int FBO_Id)
        {
            var data = _ferryDataSource.SetFerryBookingDirty(OFF_Id, FBO_Id);
            return UpdateResult(data);  // We wait und update the results
        }

        /// <summary>
        /// The id comes from FerryBookingResources[0] and is read after UpdateResult. For example,
        /// a container holding one resource with FBR_Id 17 yields 17, while a null or empty list
        /// yields 0. data must be non-null here, because its list is read directly.
        /// </summary>
        public int CreateFerryBookingResource(int OFF_Id, int FBR_Id, int FBO_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, bool IncludeOrExclude)
        {
            var data = _ferryDataSource.CreateFerryBookingResource(OFF_Id, FBR_Id, FBO_Id, OFF_Id_Resource, EMP_Id, VHC_Id, IncludeOrExclude);
            UpdateResult(data);  // We wait und update the results
            if (data.FerryBookingResources != null && data.FerryBookingResources.Count > 0)
                return data.FerryBookingResources[0].FBR_Id;
            return 0;
        }

        [MethodAccess(ACL_AccessLevel.Delete)]
        public bool DeleteFerryBookingResource(int OFF_Id, int FBR_Id)
        {
            var data = _ferryDataSource.DeleteFerryBookingResource(OFF_Id, FBR_Id);
            return UpdateResult(data);  // We wait und update the results
        }

        [MethodAccess(ACL_AccessLevel.Delete)]
        public bool DeleteFerryBooking(int OFF_Id, int FBO_Id)
        {
            var data = _ferryDataSource.DeleteFerryBooking(OFF_Id, FBO_Id);
            return UpdateResult(data);  // We wait und update the results
        }

        /// <summary>
        /// Follows the same id rule as CreateFerryBookingResource but reads
        /// FerryBookings[0].FBO_Id, so a result of 0 means the returned container held no booking.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        public int SaveFerryBooking(int OFF_Id, FerryBooking mod)
        {
            var data = _ferryDataSource.SaveFerryBooking(OFF_Id, mod);
            UpdateResult(data);  // We wait und update the results
            if (data.FerryBookings != null && data.FerryBookings.Count > 0)
                return data.FerryBookings[0].FBO_Id;

            return 0;
        }

        public FerryImplementation(INotificationRequestQueueSender notificationRequestQueueSender, IFerry ferryDataSource) : base(notificationRequestQueueSender)
        {
            _ferryDataSource = ferryDataSource;
        }
    }
}
