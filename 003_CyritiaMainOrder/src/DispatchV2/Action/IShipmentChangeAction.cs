/*
 * Declares operations on ShipmentChange records addressed by OFF_Id and SCA_Id. Save takes a whole
 * ShipmentChange and returns an int, with an overload that adds a notify flag. The reject
 * parameter of SetHandled defaults to false.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public interface IShipmentChangeAction
    {
        ShipmentChange GetSingle(
            int OFF_Id,
            int SCA_Id);

        bool PresetHandled(
            int OFF_Id,
            int SCA_Id,
            bool handled);

        int Save(
            ShipmentChange sca);

        int Save(
            ShipmentChange sca,
            bool notify);

        bool SetHandled(
            int OFF_Id,
            int SCA_Id,
            int PAS_Id,
            bool reject = false);

        bool SetUser(
            int OFF_Id,
            int SCA_Id,
            int USR_Id);

        bool Update(
            int OFF_Id,
            int SCA_Id);
    }
}
