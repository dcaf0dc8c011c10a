/*
 * Declares vehicle operations addressed by OFF_Id and VHC_Id. Every member except
 * GetWorkingSession returns void, so callers get no success flag back. GetWorkingSession also
 * takes an EMP_Id and returns an untyped System.Data DataSet.
 */
using System;
using System.Data;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public interface IVehicleAction
    {
        void ClearPosition(
            int OFF_Id,
            int VHC_Id);

        System.Data.DataSet GetWorkingSession(
            int OFF_Id,
            int VHC_Id,
            int EMP_Id);

        void RegisterVehicleScan(
            int OFF_Id,
            int VHC_Id,
            int USR_Id,
            int OFF_Id_Terminal,
            int HUB_Id,
            bool VSC_Departure);

        /// <summary>
        /// Adds a nullable scanTime to the overload above. Both overloads take OFF_Id_Terminal and
        /// HUB_Id before VSC_Departure.
        /// </summary>
        void RegisterVehicleScan(
            int OFF_Id,
            int VHC_Id,
            int USR_Id,
            int OFF_Id_Terminal,
            int HUB_Id,
            bool VSC_Departure,
            DateTime? scanTime);

        void SetEmptyTime(
            int OFF_Id,
            int VHC_Id,
            DateTime emptyTime);

        void SetStayTime(
            int OFF_Id,
            int VHC_Id,
            int VHC_StayTime);
    }
}
