/*
 * Wraps the dispatching shipment change source. Reads return the first change of a result, or a
 * default when there is none, and writes pass the result to the inherited UpdateResult.
 * SetHandled, SetUser and Update return true whenever the source call returns, whatever
 * UpdateResult decides. PresetHandled returns the source's own bool without calling UpdateResult.
 */
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class ShipmentChange : Messaging
    {
        static readonly Cyritia.Main.ServerProxy.Interfaces.Dispatching.IShipmentChange _shipmentChangeDatasource = Cyritia.Main.ServerProxy.ServerProxyFactory.CreateDispatchingShipmentChangeObject();
        public static Cyritia.Main.Model.Dispatch.ShipmentChange GetSingle(int OFF_Id, int SCA_Id)
        {
            var result = _shipmentChangeDatasource.GetSingle(OFF_Id, SCA_Id);
            // A null result or an empty list gives null; when there are several changes, only the
            // first is returned.
            if (result != null && result.ShipmentChanges.Count > 0)
            {
                return result.ShipmentChanges[0];
            }
            return null;
        }

        public static bool Update(int OFF_Id, int SCA_Id)
        {
            // Reads the single change again and feeds it to UpdateResult, so this update is driven
            // by a fresh read.
            var result = _shipmentChangeDatasource.GetSingle(OFF_Id, SCA_Id);
            UpdateResult(result);
            return true;
        }

        /// <summary>
        /// Update flag Handled
        /// </summary>
        public static bool SetHandled(int OFF_Id, int SCA_Id, int? PAS_Id, bool reject = false)
        {
            var result = _shipmentChangeDatasource.SetHandled(OFF_Id, SCA_Id, PAS_Id, reject);
            UpdateResult(result);
            return true;
        }

        public static bool PresetHandled(int OFF_Id, int SCA_Id, bool handled)
        {
            return _shipmentChangeDatasource.PresetHandled(OFF_Id, SCA_Id, handled);
        }

        public static bool SetUser(int OFF_Id, int SCA_Id, int? USR_Id)
        {
            var result = _shipmentChangeDatasource.SetUser(OFF_Id, SCA_Id, USR_Id);
            UpdateResult(result);
            return true;
        }

        public static int Save(int OFF_Id, int SCA_Id, int SCA_SHI_Id, int? SCA_PAT_Id, int? SCA_PIT_Id, int? SCA_PAC_Id, int? SCA_DAM_Id, int? SCA_DEA_Id, int? SCA_DLB_Id, int SCA_EMP_OFF_Id, int SCA_EMP_Id, int SCA_VHC_OFF_Id, int SCA_VHC_Id, int? SCA_USR_Id, bool SCA_CustomerAgrees, decimal? SCA_AddServiceQuantity, string SCA_Descr, bool SCA_Handled)
        {
            var result = _shipmentChangeDatasource.Save(OFF_Id, SCA_Id, SCA_SHI_Id, SCA_PAT_Id, SCA_PIT_Id, SCA_PAC_Id, SCA_DAM_Id, SCA_DEA_Id, SCA_DLB_Id, SCA_EMP_OFF_Id, SCA_EMP_Id, SCA_VHC_OFF_Id, SCA_VHC_Id, SCA_USR_Id, SCA_CustomerAgrees, SCA_AddServiceQuantity, SCA_Descr, SCA_Handled);
            UpdateResult(result);
            // Returns the SCA_Id of the first saved change, or 0 when the result holds no changes.
            if (result.ShipmentChanges != null && result.ShipmentChanges.Count > 0)
            {
                return result.ShipmentChanges[0].SCA_Id;
            }
            return 0;
        }
    }
}
