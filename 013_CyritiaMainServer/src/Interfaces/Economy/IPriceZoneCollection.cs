/*
 * Contract for PriceZoneCollection records per OFF_Id, with the usual maintenance calls and
 * SyncGeoZones, which takes one PZC_Id and one GZC_Id and returns bool.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceZoneCollection
    {
        PriceZoneCollection GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a list of collections rather than a flag.
        /// </summary>
        List<PriceZoneCollection> SetDefault(int OFF_Id, int PZC_Id);
        bool SetActive(int OFF_Id, int PZC_Id, bool PZC_Active);
        bool ChangeOrder(int OFF_Id, int PZC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int PZC_Id);
        bool Delete(int OFF_Id, int PZC_Id);
        List<PriceZoneCollection> Search(int OFF_Id, bool activeOnly);
        PriceZoneCollection GetSingle(int OFF_Id, int PZC_Id);
        bool SyncGeoZones(int OFF_Id, int PZC_Id, int GZC_Id);
        void Save(PriceZoneCollection mod);
    }
}
