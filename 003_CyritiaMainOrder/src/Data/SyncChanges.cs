namespace Cyritia.Main.Order.Data;

/// <summary>
/// Which parts of an order changed in a way that other clients (mobile devices, terminals) must
/// be sent. Include gathers the changes of the order's parts.
/// </summary>
public class SyncChanges
{
    public bool Shipment { get; set; }
    public bool Package { get; set; }
    public bool PackageScan { get; set; }
    public bool FreightBillScan { get; set; }
    public bool ProofOfDelivery { get; set; }
    public bool QueryReply { get; set; }
    public bool DeliveryQuery { get; set; }
    public bool NotificationRequest { get; set; }
    public bool DangerousGoods { get; set; }
    public bool ExtraGoodsData { get; set; }
    public bool Pricing { get; set; }

    public void Include(SyncChanges other)
    {
        if (other == null)
        {
            return;
        }
        Shipment |= other.Shipment;
        Package |= other.Package;
        PackageScan |= other.PackageScan;
        FreightBillScan |= other.FreightBillScan;
        ProofOfDelivery |= other.ProofOfDelivery;
        QueryReply |= other.QueryReply;
        DeliveryQuery |= other.DeliveryQuery;
        NotificationRequest |= other.NotificationRequest;
        DangerousGoods |= other.DangerousGoods;
        ExtraGoodsData |= other.ExtraGoodsData;
        Pricing |= other.Pricing;
    }
}
