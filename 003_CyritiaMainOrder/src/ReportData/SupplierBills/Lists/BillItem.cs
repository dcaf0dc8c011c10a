/*
 * Base for supplier bill report items, keyed by office id plus an item id each subtype supplies.
 * Header, delivery and shipment links read as null and refuse assignment unless a subclass
 * overrides them.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills.Lists;

public abstract class BillItem : IKeyProvider
{
	public abstract int OFF_Id { get; protected set; }
	
	internal abstract int ItemId { get; }
	
	public Key Key => new (OFF_Id, ItemId);
	
    /// <summary>
    /// Both currency ids fall back to 0 when no header is linked.
    /// </summary>
    public int SBI_CUR_Id => Header?.SBI_CUR_Id ?? 0;
    public int OFF_CUR_Id => Header?.OFF_CUR_Id ?? 0;

    public virtual Header Header
    { 
        get => null;
        set => throw new NotSupportedException();
    }
    
    public virtual Delivery Delivery
    { 
        get => null;
        set => throw new NotSupportedException();
    }
    public virtual Shipment Shipment
    { 
        get => null;
        set => throw new NotSupportedException();
    }
}
