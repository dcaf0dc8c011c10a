/*
 * Declares price lookups: trash and missed factors, base prices for add-on services and delivery
 * options, a generic price query, address-to-zone and rural-district resolution, zone and tariff
 * checks, and stored prices for a delivery or invoice row. Zone and tariff lookups take PZC_Id,
 * GZO_Id, COU_Id and text address parts.
 */
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Server.Interfaces.Prices
{
    public interface IPrice
    {
        decimal GetTrashPrice(int OFF_Id, int PCO_Id);
        DataSet GetAddServiceBasePrice(int OFF_Id, int PLI_Id, int PAT_Id);
        DataSet GetDeliveryOptionPrice(int OFF_Id, int PLI_Id, int DEO_Id);
        /// <summary>
        /// Every zone, hub, district and product id is a nullable int, so callers can pass null for
        /// any of them. The two MultipleResultsUnit flags sit beside the two optional unit
        /// quantities, one per quantity. The date is a NodaTime LocalDate.
        /// </summary>
        DataSet GetGenericPrice(int OFF_Id, int PCC_Id, LocalDate date, int? PZO_Id_From, int? PZO_Id_To, int? PZO_Id_Address, int? HUB_Id_From, int? HUB_Id_To, int? HUB_Id_Address, int? PVT_Id, int? MAS_Id, int? RDI_Id_From, int? RDI_Id_To, int? RDI_Id_Address, int? TAR_Id, int? PRO_Id, int? ADT_Id, decimal? UnitQuantity1, decimal? UnitQuantity2, bool MultipleResultsUnit1, bool MultipleResultsUnit2);
        /// <summary>
        /// Resolves an address to a rural district id. GetPriceZoneForAddress below uses the same
        /// inputs and resolves a price zone id.
        /// </summary>
        int GetRuralDistrictForAddress(int OFF_Id, int PZC_Id, int GZO_Id, int COU_Id, string ZipCode, string City);
        int GetPriceZoneForAddress(int OFF_Id, int PZC_Id, int GZO_Id, int COU_Id, string ZipCode, string ZipCity);                
        /// <summary>
        /// The ids after DEL_Id select which priced item the list belongs to.
        /// </summary>
        List<Price> GetPrices(int OFF_Id, int DEL_Id, int PAS_Id, int PEX_Id, int DEX_Id, int PIT_Id, int DCO_Id, int RPU_Id);
        List<Price> GetPricesForInvoiceRow(int OFF_Id, int INR_Id);
        bool CheckAddressInZone(int OFF_Id, int PZO_Id, int GZO_Id, int COU_Id, string ZipCode, string City);
        bool CheckAddressPairInTariff(int OFF_Id, int TAR_Id, int GZO_Id_From, int GZO_Id_To, int COU_Id_From, int COU_Id_To, string ZipCode_From, string ZipCode_To, string City_From, string City_To);
        /// <summary>
        /// Returns a decimal factor for PCO_Id and PLT_Id. ITrash.MissDelivery takes a factor of
        /// the same type, which may be null.
        /// </summary>
        decimal GetMissedFactor(int OFF_Id, int PCO_Id, int PLT_Id);
        /// <summary>
        /// Looks up a tariff id for a pair of price zones within PZC_Id.
        /// </summary>
        int GetTariff(int OFF_Id, int PZC_Id, int PZO_Id_From, int PZO_Id_To);
        DataSet GetResourceValuesForPeriod(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id, LocalDate StartDate, LocalDate EndDate);    
    }
}
