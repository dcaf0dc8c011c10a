/*
 * Contract for PriceVehicleType records per OFF_Id; every member but Save takes OFF_Id first, and
 * single-record calls take a PVT_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceVehicleType
    {
        PriceVehicleType GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a list of PriceVehicleType models instead of a bool.
        /// </summary>
        List<PriceVehicleType> SetDefault(int OFF_Id, int PVT_Id);
        bool SetActive(int OFF_Id, int PVT_Id, bool PVT_Active);
        bool ChangeOrder(int OFF_Id, int PVT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int PVT_Id);
        bool Delete(int OFF_Id, int PVT_Id);
        List<PriceVehicleType> Search(int OFF_Id, bool activeOnly);
        PriceVehicleType GetSingle(int OFF_Id, int PVT_Id);
        void Save(PriceVehicleType mod);
    }
}
