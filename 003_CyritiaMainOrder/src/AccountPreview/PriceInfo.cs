/*
 * Links one price object to the delivery items it refers to and derives resource information from
 * them. SetValues searches the delivery's add services, expenses, direct expenses, shipments,
 * addresses and price items, and copies type ids from the matches. GetResource then picks a
 * resource crediting unit by a fixed precedence and otherwise falls back to the caller's argument.
 * The cache is used only to look up the price collection calculation's PAE id.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.AccountPreview;

public class PriceInfo {
  protected readonly ICache _cache;
  public AddService AddService { get; set; }
  public Expense Expense { get; set; }
  public PriceItem PriceItem { get; set; }
  public DirectExpense DirectExpense { get; set; }
  public Shipment Shipment { get; set; }
  public Address Address { get; set; }
  public int PAT_Id { get; set; }
  public int PET_Id { get; set; }
  public int PCC_Id { get; set; }
  public int MAS_Id { get; set; }
  public int ACR_Id { get; set; }
  public int PAE_Id { get; set; }
  public int CON_Id { get; set; }

  /// <summary>
  /// True only when the price is tied to none of an add service, a shipment or an address.
  /// </summary>
  public bool AdjustResourceFactors {
    get {
      if (AddService != null) { return false; }
      if (Shipment != null) { return false; }
      if (Address != null) { return false; }
      return true;
    }
  }

  /// <summary>
  /// Precedence is add service, then address, then a price item whose crediting unit has a
  /// resource. A matched add service or address without crediting units yields an empty
  /// ResourceInfo rather than null, which stops the callers' fallback; null is returned only when
  /// no case applies.
  /// </summary>
  private ResourceInfo? GetResourceForSpecificItem() {
    if (AddService != null) {
      if (AddService.ResourceCreditingUnits.Count > 0) { return new(AddService.ResourceCreditingUnits[0]); } return new();
    }
    if (Address != null) {
      if (Address.ResourceCreditingUnits.ActiveItems.Count > 0) { return new(Address.ResourceCreditingUnits.ActiveItems[0]); }
      return new();
    }
    if ((PriceItem != null) && (PriceItem.ResourceCreditingUnit != null) && (PriceItem.ResourceCreditingUnit.HasResource)) { return new(PriceItem.ResourceCreditingUnit); }
    return null;
  }

  public ResourceInfo GetResource(ResourceCreditingUnit rcu) {
    var result = GetResourceForSpecificItem();
    if (result != null) { return result; }
    return new(rcu);
  }

  /// <summary>
  /// Falls back to the given shipment, then to the matched Shipment, then to an empty ResourceInfo.
  /// </summary>
  public ResourceInfo GetResource(Shipment shi) {
    var result = GetResourceForSpecificItem();
    if (result != null) { return result; }
    if (shi == null) {
      return Shipment == null ? new() : new(Shipment);
    }
    return new(shi);
  }

  /// <summary>
  /// In each collection the first item is taken whose tmpGuid string equals targetGUID, or whose
  /// non-zero saved id equals the price's id. The collections are searched independently, so one
  /// price can set several links, and properties with no match keep their earlier values.
  /// </summary>
  public void SetValues(Delivery del, Cyritia.Main.Order.Price.PriceObject pri) {
    foreach (var item in del.AddServices) {
      if (item.tmpGuid.ToString() == pri.targetGUID || item.PAS_Id != 0 && item.PAS_Id == pri.PRI_PAS_Id) {
        PAT_Id = item.PAS_PAT_Id;
        AddService = item;
        break;
      }
    }
    foreach (var item in del.Expenses) {
      if (item.tmpGuid.ToString() == pri.targetGUID || item.PEX_Id != 0 && item.PEX_Id == pri.PRI_PEX_Id) {
        PET_Id = item.PEX_PET_Id;
        Expense = item;
        break;
      }
    }
    foreach (var item in del.DirectExpenses) {
      if (item.tmpGuid.ToString() == pri.targetGUID || item.DEX_Id != 0 && item.DEX_Id == pri.PRI_DEX_Id) {
        DirectExpense = item;
        break;
      }
    }
    foreach (var item in del.Shipments) {
      if (item.tmpGuid.ToString() == pri.targetGUID || item.SHI_Id != 0 && item.SHI_Id == pri.PRI_SHI_Id) {
        Shipment = item;
        break;
      }
    }
    foreach (var item in del.Addresses) {
      if (item.tmpGuid.ToString() == pri.targetGUID || item.ADR_Id != 0 && item.ADR_Id == pri.PRI_ADR_Id) {
        Address = item;
        break;
      }
    }
    foreach (var item in del.PriceItems) {
      if (item.tmpGuid.ToString() == pri.targetGUID || item.PIT_Id != 0 && item.PIT_Id == pri.PRI_PIT_Id) {
        PriceItem = item;
        MAS_Id = item.PIT_MAS_Id;
        ACR_Id = item.PIT_ACR_Id;
        PCC_Id = item.PIT_PCC_Id;
        // PAE_Id is left unchanged when the calculation is not in the cache.
        var pcc = _cache.PriceCollectionCalculations.GetSingle(del.OFF_Id, item.PIT_PCC_Id, true);
        if (pcc == null) { break; }
        PAE_Id = pcc.PCC_PAE_Id;
        break;
      }
    }
    // Ends with the last active container's COI_CON_Id; CON_Id is unchanged when there are no
    // active containers.
    foreach (var con in del.Containers.ActiveItems) {
      CON_Id = con.COI_CON_Id;
    }
  }

  public PriceInfo(ICache cache) {
    _cache = cache;
  }

}
