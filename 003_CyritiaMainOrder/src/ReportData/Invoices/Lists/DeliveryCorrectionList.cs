/*
 * Holds the corrections of a delivery; Add points each item at the owning delivery and calls
 * Associate on it before storing it.
 */
namespace Cyritia.Main.Order.ReportData.Invoices.Lists;

public class DeliveryCorrectionList : ReportDataListWithLookup<DeliveryCorrection>
{
    private readonly Delivery mDelivery;

    public DeliveryCorrectionList(Delivery del)
    {
        mDelivery = del;
    }

    public override void Add(DeliveryCorrection itm)
    {
        itm.Delivery = mDelivery;
        itm.Associate();
        base.Add(itm);
    }
}
