/*
 * Holds the add-on services of one delivery; Add points each item at the owning delivery and calls
 * Associate on it before storing it.
 */
namespace Cyritia.Main.Order.ReportData.Invoices.Lists;

public class DeliveryAddServiceList : ReportDataListWithLookup<DeliveryAddService>
{
    private readonly Delivery mDelivery;

    public DeliveryAddServiceList(Delivery del)
    {
        mDelivery = del;
    }

    public override void Add(DeliveryAddService itm)
    {
        itm.Delivery = mDelivery;
        itm.Associate();
        base.Add(itm);
    }
}
