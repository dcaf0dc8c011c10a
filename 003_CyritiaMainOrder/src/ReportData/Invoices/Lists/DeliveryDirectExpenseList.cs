namespace Cyritia.Main.Order.ReportData.Invoices.Lists;

/// <summary>
/// Binds each direct expense to the delivery and calls Associate before it is stored.
/// </summary>
public class DeliveryDirectExpenseList : ReportDataListWithLookup<DeliveryDirectExpense>
{
    private readonly Delivery mDelivery;

    public DeliveryDirectExpenseList(Delivery del)
    {
        mDelivery = del;
    }

    public override void Add(DeliveryDirectExpense itm)
    {
        itm.Delivery = mDelivery;
        itm.Associate();
        base.Add(itm);
    }
}
