/*
 * Wraps one package model record of a delivery for invoice reports. Most properties pass through
 * to the model, so setters change that record. Product is looked up in the shared cache by OFF_Id
 * and PAC_PRO_Id. WeightShare is this package's fraction of the delivery's calculated weight, and
 * it scales the delivery's customer prices down to a per-package amount. Delivery must be assigned
 * before the weight-based getters are read.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Utility;

public class DeliveryPackage : ReportData.IKeyProvider
{
  protected readonly ICache _cache;
  protected readonly Model.ReportData.Invoices.DeliveryPackage _model;

  public DeliveryPackage(ICache cache, Model.ReportData.Invoices.DeliveryPackage model)
  {
    this._cache = cache;
    this._model = model;
    // Key is fixed from OFF_Id and PAC_Id at construction. Setting either property later leaves
    // the key unchanged.
    this.Key = new Key(this.OFF_Id, this.PAC_Id);
  }

  public Delivery Delivery;
  /// <summary>
  /// Links to related packages. They are public fields filled from outside this class and may stay
  /// null.
  /// </summary>
  public DeliveryPackage CombinationPackage;
  public DeliveryPackage ConsignmentPackage;

  public int OFF_Id
  {
    get => this._model.OFF_Id;
    set => this._model.OFF_Id = value;
  }

  public int PAC_Id
  {
    get => this._model.PAC_Id;
    set => this._model.PAC_Id = value;
  }

  public int PAC_DEL_Id
  {
    get => this._model.PAC_DEL_Id;
    set => this._model.PAC_DEL_Id = value;
  }

  public int PAC_PAC_Id_Combination
  {
    get => this._model.PAC_PAC_Id_Combination;
    set => this._model.PAC_PAC_Id_Combination = value;
  }

  public int PAC_PRO_Id
  {
    get => this._model.PAC_PRO_Id;
    set => this._model.PAC_PRO_Id = value;
  }

  public int DEL_DEL_Id_Combination
  {
    get => this._model.DEL_DEL_Id_Combination;
    set => this._model.DEL_DEL_Id_Combination = value;
  }

  public int SHI_DEL_Id_Consignment
  {
    get => this._model.SHI_DEL_Id_Consignment;
    set => this._model.SHI_DEL_Id_Consignment = value;
  }

  public string PAC_Text
  {
    get => this._model.PAC_Text;
    set => this._model.PAC_Text = value;
  }

  public string PAC_PackageType
  {
    get => this._model.PAC_PackageType;
    set => this._model.PAC_PackageType = value;
  }

  public string PAC_GoodsType
  {
    get => this._model.PAC_GoodsType;
    set => this._model.PAC_GoodsType = value;
  }

  public string PAC_PackageId
  {
    get => this._model.PAC_PackageId;
    set => this._model.PAC_PackageId = value;
  }

  public decimal PAC_Quantity
  {
    get => this._model.PAC_Quantity;
    set => this._model.PAC_Quantity = value;
  }

  public decimal PAC_Weight
  {
    get => this._model.PAC_Weight;
    set => this._model.PAC_Weight = value;
  }

  public decimal PAC_Volume
  {
    get => this._model.PAC_Volume;
    set => this._model.PAC_Volume = value;
  }

  public decimal PAC_Loadmeter
  {
    get => this._model.PAC_Loadmeter;
    set => this._model.PAC_Loadmeter = value;
  }

  public decimal PAC_Area
  {
    get => this._model.PAC_Area;
    set => this._model.PAC_Area = value;
  }

  public decimal PAC_Width
  {
    get => this._model.PAC_Width;
    set => this._model.PAC_Width = value;
  }

  public decimal PAC_Height
  {
    get => this._model.PAC_Height;
    set => this._model.PAC_Height = value;
  }

  public decimal PAC_Depth
  {
    get => this._model.PAC_Depth;
    set => this._model.PAC_Depth = value;
  }

  public decimal PAC_ExtraDimension1
  {
    get => this._model.PAC_ExtraDimension1;
    set => this._model.PAC_ExtraDimension1 = value;
  }

  public decimal PAC_ExtraDimension2
  {
    get => this._model.PAC_ExtraDimension2;
    set => this._model.PAC_ExtraDimension2 = value;
  }

  public decimal PAC_ExtraDimension3
  {
    get => this._model.PAC_ExtraDimension3;
    set => this._model.PAC_ExtraDimension3 = value;
  }

  public decimal PAC_ExtraDimension4
  {
    get => this._model.PAC_ExtraDimension4;
    set => this._model.PAC_ExtraDimension4 = value;
  }

  public decimal PAC_ExtraDimension5
  {
    get => this._model.PAC_ExtraDimension5;
    set => this._model.PAC_ExtraDimension5 = value;
  }

  /// <summary>
  /// A cache lookup on every read; nothing is stored in the package.
  /// </summary>
  public Product Product => this._cache.Products.GetSingle(this.OFF_Id, this.PAC_PRO_Id, true);

  public decimal WeightShare
  {
    get
    {
      // If either weight is zero the share is zero, which avoids dividing by zero. Example: a
      // package of 25 in a delivery of 100 gives 0.25, while a package of 25 in a delivery of 0
      // gives 0.
      if (this.Delivery.DEL_CalculatedWeightOrZero == decimal.Zero || this.PAC_Weight == decimal.Zero)
        return decimal.Zero;
      else
        return this.PAC_Weight / this.Delivery.DEL_CalculatedWeightOrZero;
    }
  }

  /// <summary>
  /// Example: a Price_Customer of 400 with share 0.25 gives 100. Shares are not renormalized, so
  /// package amounts add up to the delivery price only when the package weights sum to the
  /// calculated delivery weight.
  /// </summary>
  public decimal WeightPrice_Customer => this.Delivery.Price_Customer * this.WeightShare;
  public decimal WeightDeliveryPrice_Customer => this.Delivery.DeliveryPrice_Customer * this.WeightShare;
  public Key Key { get; init; }
}
