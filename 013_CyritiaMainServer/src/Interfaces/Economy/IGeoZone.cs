/*
 * Declares geo zone maintenance, including tree ordering, search scoped by GZC_Id and a zip-code
 * lookup.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IGeoZone
    {
        GeoZone GetNew(int OFF_Id);
        List<GeoZone> SetDefault(int OFF_Id, int GZO_Id);
        bool SetActive(int OFF_Id, int GZO_Id, bool GZO_Active);
        bool ChangeOrder(int OFF_Id, int GZO_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// A third ordering call keyed by GZC_Id, besides ChangeOrder and ChangeOrderAlpha.
        /// </summary>
        bool ChangeOrderAlphaTree(int OFF_Id, int GZC_Id);
        bool CheckDelete(int OFF_Id, int GZO_Id);
        bool Delete(int OFF_Id, int GZO_Id);
        List<GeoZone> Search(int OFF_Id, int GZC_Id, bool activeOnly);
        GeoZone GetSingle(int OFF_Id, int GZO_Id);
        /// <summary>
        /// Filters zip codes by zone, GZC id, country id, KeyWord and a SearchMode string.
        /// </summary>
        List<GeoZoneZipCode> GetAllZipCodes(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int COU_Id, string KeyWord, string SearchMode);
        void Save(GeoZone mod);
    }
}
