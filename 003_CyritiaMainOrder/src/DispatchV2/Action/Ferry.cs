/*
 * Wraps each ferry dispatch operation in a static method that forwards its arguments to one ferry
 * data source. That data source is created when the type is initialized and shared by every call.
 * Each method hands the returned container to Messaging.UpdateResult. Most methods return that
 * bool, while the create and save methods instead return the first id found in the container.
 */
using System;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class Ferry : Messaging
    {
        private static readonly Cyritia.Main.ServerProxy.Interfaces.Dispatching.IFerry _ferryDataSource = Cyritia.Main.ServerProxy.ServerProxyFactory.CreateDispatchingFerryObject();

        public static bool GetSingleFerryBooking(int OFF_Id, int FDE_Id)
        {
            return Messaging.UpdateResult(_ferryDataSource.GetSingleFerryBooking(OFF_Id, FDE_Id));
        }

        public static bool SaveFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
        {
            Messaging.UpdateResult(_ferryDataSource.SaveFerryShipment(OFF_Id, SHI_Id, FBO_Id));
            return true;
        }

        public static bool DeleteFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
        {
            return Messaging.UpdateResult(_ferryDataSource.DeleteFerryShipment(OFF_Id, SHI_Id, FBO_Id));
        }

        public static bool BookBooking(int OFF_Id, int FBO_Id)
        {
            return Messaging.UpdateResult(_ferryDataSource.BookBooking(OFF_Id, FBO_Id));
        }

        public static bool SetFerryBookingStatus(int OFF_Id, int FBO_Id, Cyritia.Main.Model.Tables.FBT_FerryBookingStatus FBT_Id)
        {
            // The status enum goes to the data source as its underlying int value.
            return Messaging.UpdateResult(_ferryDataSource.SetFerryBookingStatus(OFF_Id, FBO_Id, (int)FBT_Id));
        }

        public static bool SetFerryBookingDirty(int OFF_Id, int FBO_Id)
        {
            return Messaging.UpdateResult(_ferryDataSource.SetFerryBookingDirty(OFF_Id, FBO_Id));
        }

        public static int CreateFerryBookingResource(int OFF_Id, int FBR_Id, int FBO_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, bool IncludeOrExclude)
        {
            var d = _ferryDataSource.CreateFerryBookingResource(OFF_Id, FBR_Id, FBO_Id, OFF_Id_Resource, EMP_Id, VHC_Id, IncludeOrExclude);
            Messaging.UpdateResult(d);
            // Returns the FBR_Id of the first resource in the container, or 0 when
            // FerryBookingResources is null or empty. A result of 0 therefore means no id came
            // back.
            return d.FerryBookingResources != null && d.FerryBookingResources.Count > 0 ? d.FerryBookingResources[0].FBR_Id : 0;
        }

        public static bool DeleteFerryBookingResource(int OFF_Id, int FBR_Id)
        {
            return Messaging.UpdateResult(_ferryDataSource.DeleteFerryBookingResource(OFF_Id, FBR_Id));
        }

        public static bool DeleteFerryBooking(int OFF_Id, int FBO_Id)
        {
            return Messaging.UpdateResult(_ferryDataSource.DeleteFerryBooking(OFF_Id, FBO_Id));
        }

        public static int SaveFerryBooking(int OFF_Id, Cyritia.Main.Model.Dispatch.FerryBooking mod)
        {
            var d = _ferryDataSource.SaveFerryBooking(OFF_Id, mod);
            Messaging.UpdateResult(d);
            // Same pattern as CreateFerryBookingResource: the first booking's FBO_Id, or 0 when
            // FerryBookings is null or empty.
            return d.FerryBookings != null && d.FerryBookings.Count > 0 ? d.FerryBookings[0].FBO_Id : 0;
        }
    }
}
