/*
 * Holds the cost price items of a delivery and offers filtered copies: without sub-items, only
 * non-automatic items, or only automatic items. Each filtered property builds a fresh list bound
 * to the same delivery on every read. It fills that list through Add, so the delivery link is set
 * again on each copied item.
 */
namespace Cyritia.Main.Order.ReportData.Invoices.Lists;

public class DeliveryCostPriceItemList : ReportDataListWithLookup<DeliveryCostPriceItem>
{
    private readonly Delivery mDelivery;

    public DeliveryCostPriceItemList(Delivery del)
    {
        mDelivery = del;
    }

    /// <summary>
    /// Keeps the items whose IsSubItem is false; an empty source gives an empty list.
    /// </summary>
    public DeliveryCostPriceItemList ExcludingSubItems
    {
        get
        {
            DeliveryCostPriceItemList retlist = new(mDelivery);
            foreach (DeliveryCostPriceItem item in this)
            {
                if (!item.IsSubItem)
                {
                    retlist.Add(item);
                }
            }
            return retlist;
        }
    }
    /// <summary>
    /// Keeps only the items whose PIT_Automatic is false.
    /// </summary>
    public DeliveryCostPriceItemList ExcludingAutomatic
    {
        get
        {
            DeliveryCostPriceItemList retlist = new(mDelivery);

            foreach (DeliveryCostPriceItem dcoitem in this)
            {
                if (!dcoitem.PIT_Automatic)
                {
                    retlist.Add(dcoitem);
                }
            }

            return retlist;
        }
    }
    /// <summary>
    /// Keeps only the items whose PIT_Automatic is true, so it drops the non-automatic ones.
    /// </summary>
    public DeliveryCostPriceItemList ExcludingNotAutomatic
    {
        get
        {
            DeliveryCostPriceItemList retlist = new(mDelivery);

            foreach (DeliveryCostPriceItem dcoitem in this)
            {
                if (dcoitem.PIT_Automatic)
                {
                    retlist.Add(dcoitem);
                }
            }

            return retlist;
        }
    }
    /// <summary>
    /// When the delivery is null, items keep their existing Delivery.
    /// </summary>
    public override void Add(DeliveryCostPriceItem itm)
    {
        if (mDelivery != null)
        {
            itm.Delivery = mDelivery;
        }
        base.Add(itm);
    }
}
