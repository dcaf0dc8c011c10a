/*
 * Represents one option attached to a delivery and totals the customer prices that belong to it.
 * PriceItems picks the owning delivery's price items whose PIT_DEO_Id matches this option's
 * DDO_DEO_Id. The total, fuel extra and currency extra getters walk those items' invoice row price
 * objects and keep only the ones the header's CheckPriceObjectIncluded accepts. Delivery must be
 * set before these getters run, and each one recomputes on every read.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using System.Collections.Generic;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

public class DeliveryOption : IKeyProvider
{
  public Delivery Delivery;
  private readonly Model.ReportData.Invoices.DeliveryOption _model;
  public int OFF_Id => this._model.OFF_Id;
  public int DDO_Id => this._model.DDO_Id;
  public int DDO_DEL_Id => this._model.DDO_DEL_Id;
  public int DDO_DEO_Id => this._model.DDO_DEO_Id;
  public string DEO_Name => this._model.DEO_Name;
  public string DEO_InternetName => this._model.DEO_InternetName;
  public string DEO_Code => this._model.DEO_Code;
  public string DEO_Descr => this._model.DEO_Descr;
  public bool DEO_ExpectsCompletion => this._model.DEO_ExpectsCompletion;
  public bool DDO_Completed => this._model.DDO_Completed;
  public int DEO_Order => this._model.DEO_Order;
  /// <summary>
  /// Alias of TotalPrice_Customer.
  /// </summary>
  public decimal TotalPrice => this.TotalPrice_Customer;

  public decimal TotalPrice_Customer
  {
    get
    {
      // Starts at zero, so an option with no matching price items totals 0.
      decimal totalPrice = new decimal();
      foreach (DeliveryPriceItem priceItem in this.PriceItems)
      {
        foreach (PriceObject p in priceItem.InvoiceRow.Prices)
        {
          // The flags here are false, false, true, while the extra getters pass true, true, true.
          // What each flag means lies in CheckPriceObjectIncluded.
          if (!this.Delivery.Header.CheckPriceObjectIncluded(p, false, false, true))
            continue;
          totalPrice += p.PRI_Price_Customer;
        }
      }
      return totalPrice;
    }
  }

  public decimal FuelExtra
  {
    get
    {
      decimal fuelExtra = new decimal();
      foreach (DeliveryPriceItem priceItem in this.PriceItems)
      {
        foreach (PriceObject p in priceItem.InvoiceRow.Prices)
        {
          if (!this.Delivery.Header.CheckPriceObjectIncluded(p, true, true, true))
            continue;
          // Percentage and fixed fuel extras both count; any other price type is skipped, even
          // when it is included.
          if (p.PRI_PPT_Id == PPT_PricePriceType.FuelExtraPercentage || p.PRI_PPT_Id == PPT_PricePriceType.FuelExtraFixed)
            fuelExtra += p.PRI_Price_Customer;
        }
      }

      return fuelExtra;
    }
  }

  public decimal CurrencyExtra
  {
    get
    {
      decimal currencyExtra = new decimal();
      foreach (DeliveryPriceItem priceItem in this.PriceItems)
      {
        foreach (PriceObject p in priceItem.InvoiceRow.Prices)
        {
          if (!this.Delivery.Header.CheckPriceObjectIncluded(p, true, true, true))
            continue;
          // Same filtering as FuelExtra, but for the two currency extra price types.
          if (p.PRI_PPT_Id == PPT_PricePriceType.CurrencyExtraPercentage || p.PRI_PPT_Id == PPT_PricePriceType.CurrencyExtraFixed)
            currencyExtra += p.PRI_Price_Customer;
        }
      }

      return currencyExtra;
    }
  }

  public List<DeliveryPriceItem> PriceItems
  {
    get
    {
      var collection = new List<DeliveryPriceItem>();
      // Builds a fresh list on every read by scanning all price items of the owning delivery.
      foreach (DeliveryPriceItem c in this.Delivery.PriceItems)
      {
        int? nullable = c.PIT_DEO_Id;
        int ddoDeoId = this.DDO_DEO_Id;
        // A null PIT_DEO_Id never matches. GetValueOrDefault gives 0, but HasValue is false, so an
        // item with no option is excluded even when DDO_DEO_Id is 0.
        if (!(nullable.GetValueOrDefault() == ddoDeoId & nullable.HasValue))
          continue;
        collection.Add(c);
      }

      return collection;
    }
  }
  public Key Key { get; init; }

  public DeliveryOption(Model.ReportData.Invoices.DeliveryOption model)
  {
    this._model = model;
    this.Key = new Key(this.OFF_Id, this.DDO_Id);
  }
}
