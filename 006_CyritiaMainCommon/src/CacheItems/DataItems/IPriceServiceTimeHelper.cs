/*
 * Declares the contract for choosing between price service times. One member compares two entries
 * by their compare fields; the other picks one entry from a list using origin and destination
 * country, zone, zip code and address zones.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public interface IPriceServiceTimeHelper
    {
        int ComparePriceServiceTimeModels(
            Model.IPriceServiceTimeCompareFields a,
            Model.IPriceServiceTimeCompareFields b);

        PriceServiceTime GetBestMatch(
            List<PriceServiceTime> times,
            int COU_Id_From,
            int PZO_Id_From,
            string zipCodeFrom,
            List<AddressZone> zonesFrom,
            int COU_Id_To,
            int PZO_Id_To,
            string zipCodeTo,
            List<AddressZone> zonesTo);
    }
}
