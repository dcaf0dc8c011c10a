/*
 * Holds OFF_Id and the ADR_ fields of one address record in a single mutable object. The fields
 * mix integer keys, two values typed from Cyritia.Main.Model.Tables, free address text, optional
 * coordinates and optional minute and second durations. Nothing here validates the values or ties
 * them together, so each one is set on its own.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveAddressParameter
    {
        public int OFF_Id { get; set; }
        public int ADR_Id { get; set; }
        public int ADR_DEL_Id { get; set; }
        /// <summary>
        /// Typed as ADT_AddressType rather than int, unlike the other _Id keys, so callers pass
        /// values of that type directly.
        /// </summary>
        public ADT_AddressType ADR_ADT_Id { get; set; }
        public int ADR_COU_Id { get; set; }
        public int ADR_GZO_Id { get; set; }
        public int ADR_CUS_Id { get; set; }
        public int ADR_HUB_Id { get; set; }
        public int ADR_CUS_Id_Lookup { get; set; }
        public int ADR_CUS_Id_PairLookup { get; set; }
        /// <summary>
        /// Nullable, unlike ADR_ADT_Id, so this one can be left out as null.
        /// </summary>
        public APA_AddressPositionAccuracy? ADR_APA_Id { get; set; }
        public int ADR_Order { get; set; }
        /// <summary>
        /// Address text fields are free strings, each null unless set; nothing here limits length
        /// or format.
        /// </summary>
        public string ADR_AddrLine1 { get; set; }
        public string ADR_AddrLine2 { get; set; }
        public string ADR_AddrLine3 { get; set; }
        public string ADR_Company { get; set; }
        public string ADR_Street { get; set; }
        public string ADR_StreetNo { get; set; }
        public string ADR_ZipCode { get; set; }
        public string ADR_City { get; set; }
        public string ADR_State { get; set; }
        public string ADR_EntreCode { get; set; }
        public string ADR_Phone { get; set; }
        public string ADR_Fax { get; set; }
        public string ADR_EmailAddress { get; set; }
        public string ADR_Info { get; set; }
        /// <summary>
        /// Decimal rather than double, so coordinates keep their exact decimal digits; null when
        /// not given.
        /// </summary>
        public decimal? ADR_Longitude { get; set; }
        public decimal? ADR_Latitude { get; set; }
        public bool ADR_CustomerVisible { get; set; }
        /// <summary>
        /// Minute values are decimals, so fractions such as 1.5 are allowed, while the ServiceTime
        /// fields below are whole seconds held as int.
        /// </summary>
        public decimal? ADR_TimeMinutes { get; set; }
        public decimal? ADR_CustomerTimeMinutes { get; set; }
        public decimal? ADR_CalculatedTimeMinutes { get; set; }
        public decimal? ADR_CalculatedCustomerTimeMinutes { get; set; }
        public decimal? ADR_SharingFactor { get; set; }
        public decimal? ADR_ManualResourcePrice { get; set; }
        public bool ADR_ManualEdit { get; set; }
        public int? ADR_ServiceTimeFirstStopSeconds { get; set; }
        public int? ADR_CalculatedServiceTimeFirstStopSeconds { get; set; }
        public int? ADR_ServiceTimeAdditionalStopSeconds { get; set; }
        public int? ADR_CalculatedServiceTimeAdditionalStopSeconds { get; set; }
    }
}
