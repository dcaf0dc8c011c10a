/*
 * Forwards pricing, zone and tariff lookups to the injected caller. Each method puts its arguments
 * on a new parameter object of the matching type and calls RestCall with a literal route under
 * /PricesPrice/. It returns the result as a decimal, int, Boolean, DataSet or list of order
 * prices. No value is computed, cached or validated here, and every number returned comes straight
 * from RestCall.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Prices;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.ServerProxy;
using System;
using System.Collections.Generic;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Prices
{
    public class Price : IPrice
    {
        private readonly ICallerBase _callerBase;
        /// <summary>
        /// No null check is made, so a null caller only fails, with a NullReferenceException, at
        /// the first lookup.
        /// </summary>
        public Price(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The decimal is returned as RestCall gives it, with no rounding or scaling here.
        /// </summary>
        public decimal GetTrashPrice(int OFF_Id, int PCO_Id)
        {
            return _callerBase.RestCall<decimal>("/PricesPrice/GetTrashPrice/", new PriceGetTrashPriceParameter() { OFF_Id = OFF_Id, PCO_Id = PCO_Id });
            
        }

        public System.Data.DataSet GetAddServiceBasePrice(int OFF_Id, int PLI_Id, int PAT_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/PricesPrice/GetAddServiceBasePrice/", new PriceGetAddServiceBasePriceParameter() { OFF_Id = OFF_Id, PLI_Id = PLI_Id, PAT_Id = PAT_Id });
            
        }

        public System.Data.DataSet GetDeliveryOptionPrice(int OFF_Id, int PLI_Id, int DEO_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/PricesPrice/GetDeliveryOptionPrice/", new PriceGetDeliveryOptionPriceParameter() { OFF_Id = OFF_Id, PLI_Id = PLI_Id, DEO_Id = DEO_Id });
            
        }

        /// <summary>
        /// Every optional id and quantity is nullable and copied as is, so an unset one reaches the
        /// parameter object as null rather than zero. The LocalDate carries only a calendar date.
        /// Trace: GetGenericPrice(1, 2, date, null, ...) sends PZO_Id_From as null next to OFF_Id 1
        /// and PCC_Id 2.
        /// </summary>
        public System.Data.DataSet GetGenericPrice(int OFF_Id, int PCC_Id, LocalDate date, int? PZO_Id_From, int? PZO_Id_To, int? PZO_Id_Address, int? HUB_Id_From, int? HUB_Id_To, int? HUB_Id_Address, int? PVT_Id, int? MAS_Id, int? RDI_Id_From, int? RDI_Id_To, int? RDI_Id_Address, int? TAR_Id, int? PRO_Id, int? ADT_Id, decimal? UnitQuantity1, decimal? UnitQuantity2, Boolean MultipleResultsUnit1, Boolean MultipleResultsUnit2)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/PricesPrice/GetGenericPrice/", new PriceGetGenericPriceParameter() { OFF_Id = OFF_Id, PCC_Id = PCC_Id, date = date, PZO_Id_From = PZO_Id_From, PZO_Id_To = PZO_Id_To, PZO_Id_Address = PZO_Id_Address, HUB_Id_From = HUB_Id_From, HUB_Id_To = HUB_Id_To, HUB_Id_Address = HUB_Id_Address, PVT_Id = PVT_Id, MAS_Id = MAS_Id, RDI_Id_From = RDI_Id_From, RDI_Id_To = RDI_Id_To, RDI_Id_Address = RDI_Id_Address, TAR_Id = TAR_Id, PRO_Id = PRO_Id, ADT_Id = ADT_Id, UnitQuantity1 = UnitQuantity1, UnitQuantity2 = UnitQuantity2, MultipleResultsUnit1 = MultipleResultsUnit1, MultipleResultsUnit2 = MultipleResultsUnit2 });
            
        }

        public int GetRuralDistrictForAddress(int OFF_Id, int PZC_Id, int GZO_Id, int COU_Id, string ZipCode, string City)
        {
            return _callerBase.RestCall<int>("/PricesPrice/GetRuralDistrictForAddress/", new PriceGetRuralDistrictForAddressParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id, GZO_Id = GZO_Id, COU_Id = COU_Id, ZipCode = ZipCode, City = City });
            
        }

        /// <summary>
        /// Takes the same arguments as GetRuralDistrictForAddress, but the city is sent under the
        /// ZipCity property rather than City, so the two parameter types are not interchangeable.
        /// </summary>
        public int GetPriceZoneForAddress(int OFF_Id, int PZC_Id, int GZO_Id, int COU_Id, string ZipCode, string ZipCity)
        {
            return _callerBase.RestCall<int>("/PricesPrice/GetPriceZoneForAddress/", new PriceGetPriceZoneForAddressParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id, GZO_Id = GZO_Id, COU_Id = COU_Id, ZipCode = ZipCode, ZipCity = ZipCity });
            
        }

        /// <summary>
        /// The element type is spelled out in full because inside this class the bare name Price
        /// would mean the class itself, not the order model.
        /// </summary>
        public List<Cyritia.Main.Model.Order.Price> GetPrices(int OFF_Id, int DEL_Id, int PAS_Id, int PEX_Id, int DEX_Id, int PIT_Id, int DCO_Id, int RPU_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.Order.Price>>("/PricesPrice/GetPrices/", new PriceGetPricesParameter() { OFF_Id = OFF_Id, DEL_Id = DEL_Id, PAS_Id = PAS_Id, PEX_Id = PEX_Id, DEX_Id = DEX_Id, PIT_Id = PIT_Id, DCO_Id = DCO_Id, RPU_Id = RPU_Id });
            
        }

        public List<Cyritia.Main.Model.Order.Price> GetPricesForInvoiceRow(int OFF_Id, int INR_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.Order.Price>>("/PricesPrice/GetPricesForInvoiceRow/", new PriceGetPricesForInvoiceRowParameter() { OFF_Id = OFF_Id, INR_Id = INR_Id });
            
        }

        /// <summary>
        /// Takes one PZO_Id, where the two address lookups above take a PZC_Id. The Boolean comes
        /// straight from RestCall.
        /// </summary>
        public Boolean CheckAddressInZone(int OFF_Id, int PZO_Id, int GZO_Id, int COU_Id, string ZipCode, string City)
        {
            return _callerBase.RestCall<Boolean>("/PricesPrice/CheckAddressInZone/", new PriceCheckAddressInZoneParameter() { OFF_Id = OFF_Id, PZO_Id = PZO_Id, GZO_Id = GZO_Id, COU_Id = COU_Id, ZipCode = ZipCode, City = City });
            
        }

        /// <summary>
        /// Takes ten int and string arguments, with each From and To value in an adjacent pair, so
        /// a swapped pair still compiles and is sent as given.
        /// </summary>
        public Boolean CheckAddressPairInTariff(int OFF_Id, int TAR_Id, int GZO_Id_From, int GZO_Id_To, int COU_Id_From, int COU_Id_To, string ZipCode_From, string ZipCode_To, string City_From, string City_To)
        {
            return _callerBase.RestCall<Boolean>("/PricesPrice/CheckAddressPairInTariff/", new PriceCheckAddressPairInTariffParameter() { OFF_Id = OFF_Id, TAR_Id = TAR_Id, GZO_Id_From = GZO_Id_From, GZO_Id_To = GZO_Id_To, COU_Id_From = COU_Id_From, COU_Id_To = COU_Id_To, ZipCode_From = ZipCode_From, ZipCode_To = ZipCode_To, City_From = City_From, City_To = City_To });
            
        }

        public decimal GetMissedFactor(int OFF_Id, int PCO_Id, int PLT_Id)
        {
            return _callerBase.RestCall<decimal>("/PricesPrice/GetMissedFactor/", new PriceGetMissedFactorParameter() { OFF_Id = OFF_Id, PCO_Id = PCO_Id, PLT_Id = PLT_Id });
            
        }

        /// <summary>
        /// Returns the int from RestCall for PZC_Id and the PZO_Id_From, PZO_Id_To pair, and
        /// nothing is looked up locally.
        /// </summary>
        public int GetTariff(int OFF_Id, int PZC_Id, int PZO_Id_From, int PZO_Id_To)
        {
            return _callerBase.RestCall<int>("/PricesPrice/GetTariff/", new PriceGetTariffParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id, PZO_Id_From = PZO_Id_From, PZO_Id_To = PZO_Id_To });
            
        }

        /// <summary>
        /// StartDate and EndDate are LocalDate values forwarded without checking their order.
        /// EMP_Id, VHC_Id and SCO_Id all go out together on one parameter object.
        /// </summary>
        public System.Data.DataSet GetResourceValuesForPeriod(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id, LocalDate StartDate, LocalDate EndDate)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/PricesPrice/GetResourceValuesForPeriod/", new PriceGetResourceValuesForPeriodParameter() { OFF_Id = OFF_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, StartDate = StartDate, EndDate = EndDate });
            
        }

    }
}
