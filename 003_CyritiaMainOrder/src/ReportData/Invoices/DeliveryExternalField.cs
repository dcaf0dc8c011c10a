/*
 * Read-only wrapper over one external field model record of a delivery. Every value property reads
 * the model. Key pairs OFF_Id with DEF_Id at construction.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using System.Xml.Serialization;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using Cyritia.Main.Common.Signature;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Utility;

public class DeliveryExternalField : IKeyProvider
{
  /// <summary>
  /// Public back-reference to the owning delivery. It is not set or read in this class.
  /// </summary>
  public Delivery delivery;
  private readonly Model.ReportData.Invoices.DeliveryExternalField _model;
  public int OFF_Id => this._model.OFF_Id;
  public int DEF_Id => this._model.DEF_Id;
  public int DEF_DEL_Id => this._model.DEF_DEL_Id;
  public int DEF_SHI_Id => this._model.DEF_SHI_Id;
  public int DEF_PAC_Id => this._model.DEF_PAC_Id;
  public int DEF_EDT_Id => this._model.DEF_EDT_Id;
  public string DEF_Name => this._model.DEF_Name;
  public string DEF_Value => this._model.DEF_Value;
  public Key Key { get; init; }

  public DeliveryExternalField(Model.ReportData.Invoices.DeliveryExternalField model)
  {
    this._model = model;
    this.Key = new Key(this.OFF_Id, this.DEF_Id);
  }
}
