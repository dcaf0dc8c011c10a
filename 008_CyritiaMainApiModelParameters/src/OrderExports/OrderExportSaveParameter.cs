/*
 * Carries one record of OEX fields: integer ids, a NodaTime LocalDate, many text fields, a package
 * count, decimal measures and prices, region strings, and optional POD and departure times.
 * Value-typed fields fall back to 0, false or their default date when unset, while strings and the
 * nullable DateTime fields read null.
 */
using System;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
  public class OrderExportSaveParameter
  {
    public int OFF_Id { get; set; }
    public int OEX_Id { get; set; }
    /// <summary>
    /// OEX_DEL_Id through OEX_DCO_Id are plain ints, so an unset one reads 0, not null.
    /// </summary>
    public int OEX_DEL_Id { get; set; }
    public int OEX_SHI_Id { get; set; }
    public int OEX_STY_Id { get; set; }
    public int OEX_DCO_Id { get; set; }
    /// <summary>
    /// A NodaTime LocalDate holds a calendar date with no time of day or time zone, unlike the
    /// DateTime fields further down.
    /// </summary>
    public LocalDate OEX_OrderDate { get; set; }
    /// <summary>
    /// The strings from here to OEX_ServiceType stay null unless assigned, which differs from an
    /// empty string.
    /// </summary>
    public string OEX_CustomerCode { get; set; }
    public string OEX_CustomerProject { get; set; }
    public string OEX_ProjectNumber { get; set; }
    public string OEX_AddrLine1From { get; set; }
    public string OEX_CityFrom { get; set; }
    public string OEX_AddrLine1To { get; set; }
    public string OEX_CityTo { get; set; }
    public string OEX_ExternalMessage { get; set; }
    public string OEX_CustomerReference { get; set; }
    public string OEX_FreightBill { get; set; }
    public string OEX_HAWB { get; set; }
    public string OEX_SenderReference { get; set; }
    public string OEX_ReceiverReference { get; set; }
    public string OEX_ServiceType { get; set; }
    /// <summary>
    /// The package count is an int; the measures and amounts after it are decimal and read 0 when
    /// unset.
    /// </summary>
    public int OEX_Packages { get; set; }
    public decimal OEX_Volume { get; set; }
    public decimal OEX_Weight { get; set; }
    public decimal OEX_PricingWeight { get; set; }
    public decimal OEX_UnitPrice { get; set; }
    public decimal OEX_FuelExtra { get; set; }
    public decimal OEX_Price { get; set; }
    public string OEX_PriceItemCode { get; set; }
    public string OEX_UnitName { get; set; }
    public string OEX_CurrencyCode { get; set; }
    public string OEX_HubFromTo { get; set; }
    /// <summary>
    /// Region data is held as three plain strings rather than collections.
    /// </summary>
    public string OEX_Regions { get; set; }
    public string OEX_RegionPrices { get; set; }
    public string OEX_RegionFuelExtra { get; set; }
    /// <summary>
    /// Both DateTime fields are nullable, so a missing POD or departure time stays null, while
    /// OEX_OrderDate always holds some date.
    /// </summary>
    public DateTime? OEX_POD_DateTime { get; set; }
    public string OEX_POD_Name { get; set; }
    public string OEX_POD_POT_Name { get; set; }
    public DateTime? OEX_DepartureTime { get; set; }
  }
}
