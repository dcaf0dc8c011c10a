/*
 * Keeps the add-on services of one delivery address: every item added is pointed at that address
 * and has Associate called on it before it is stored.
 */
namespace Cyritia.Main.Order.ReportData.Invoices.Lists;

public class AddressAddServiceList : ReportDataListWithLookup<DeliveryAddService>
{
    private readonly DeliveryAddress _deliveryAddress;

    public AddressAddServiceList(DeliveryAddress deliveryAddress)
    {
        _deliveryAddress = deliveryAddress;
    }

    public override void Add(DeliveryAddService itm)
    {
        itm.DeliveryAddress = _deliveryAddress;
        itm.Associate();
        base.Add(itm);
    }
}
