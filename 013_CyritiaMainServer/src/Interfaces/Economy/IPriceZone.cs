/*
 * Contract for PriceZone records, which are listed within a PZC_Id and otherwise addressed by
 * PZO_Id, plus a zip code lookup.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceZone
    {
        PriceZone GetNew(int OFF_Id);
        List<PriceZone> SetDefault(int OFF_Id, int PZO_Id);
        bool SetActive(int OFF_Id, int PZO_Id, bool PZO_Active);
        bool ChangeOrder(int OFF_Id, int PZO_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// ChangeOrderAlphaTree takes a PZC_Id and no direction flag.
        /// </summary>
        bool ChangeOrderAlphaTree(int OFF_Id, int PZC_Id);
        bool CheckDelete(int OFF_Id, int PZO_Id);
        bool Delete(int OFF_Id, int PZO_Id);
        List<PriceZone> Search(int OFF_Id, int PZC_Id, bool activeOnly);
        PriceZone GetSingle(int OFF_Id, int PZO_Id);
        /// <summary>
        /// Filters by country id, a KeyWord string and a SearchMode string alongside PZO_Id and
        /// PZO_PZC_Id.
        /// </summary>
        List<PriceZoneZipCode> GetAllZipCodes(int OFF_Id, int PZO_Id, int PZO_PZC_Id, int COU_Id, string KeyWord, string SearchMode);
        void Save(PriceZone mod);
    }
}
