/*
 * Holds the attachments of a delivery. Each added item gets that delivery as its Delivery; when
 * the list was given null, the item keeps its own Delivery.
 */
namespace Cyritia.Main.Order.ReportData.Invoices.Lists;

public class DeliveryAttachmentList : ReportDataListWithLookup<DeliveryAttachment>
{
    private readonly Delivery mDelivery;

    public DeliveryAttachmentList(Delivery del)
    {
        mDelivery = del;
    }

    public override void Add(DeliveryAttachment itm)
    {
        if (mDelivery != null)
        {
            itm.Delivery = mDelivery;
        }
        base.Add(itm);
    }
}
