/*
 * Wraps the dispatching delivery proxy so that setting a delivery's trip status is one static
 * call, whose proxy result goes through Messaging.UpdateResult and comes back as a bool.
 */
using System;
using Cyritia.Main.ServerProxy.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using WeakEvent;
using static Cyritia.Main.Order.DispatchV2.Action.Messaging;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class Delivery : Messaging
    {
        private static readonly IDelivery _deliveryDataSource = ServerProxyFactory.CreateDispatchingDeliveryObject();

        public static bool UpdateTripStatus(int OFF_Id, int DEL_Id, int DEL_TST_Id)
        {
            return UpdateResult(_deliveryDataSource.SetTripStatus(OFF_Id, DEL_Id, DEL_TST_Id));
        }
    }
}
