/*
 * Builds the list of delivery addresses for an invoice, with one entry per distinct office/address
 * key, and folds distances and add-on services onto those addresses. Each model is run twice,
 * first as sender and then as receiver. Only the receiver pass adds to the running distance and to
 * the pending services. These go to the first customer-visible address that has not yet been
 * assigned, and then they are reset. Addresses that are not visible are kept in the lookup but not
 * in the list, so whatever they carry moves on to a later visible address.
 */
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Invoices.Lists;

public class DeliveryAddressList : List<DeliveryAddress>
{
    private readonly Delivery _delivery;

    private decimal _accumulatedDistanceKM;

    private readonly Dictionary<Key, DeliveryAddress> _lookup = new();

    private readonly List<DeliveryAddService> _accumulatedAddServices = new();

    /// <summary>
    /// Keys that have already received a distance and a service list. When HashSet.Add returns
    /// false, a second assignment is blocked, so a repeated stop keeps adding to the total for the
    /// next new visible address.
    /// </summary>
    private readonly HashSet<Key> _assignedKeys = new();

    public DeliveryAddressList(Delivery del)
    {
        _delivery = del;
    }

    public new DeliveryAddress this[int index]
    {
        get
        {
            return base[index];
        }
        set
        {
            base[index] = value;
        }
    }
    private void AddAddress(Model.ReportData.Invoices.DeliveryAddress model, bool sender)
    {
        var adr = new DeliveryAddress(model);
        var key = new Key(adr.OFF_Id, adr.ADR_Id);

        if (!sender)
        {
            _accumulatedDistanceKM += Util.CheckForNullDecimal(model.SHI_CalculatedDistanceKM);
            _accumulatedAddServices.AddRange(adr.GetAddServices(_delivery));
        }

        // On the first sighting of a key, its lookup entry is created. Later passes reuse that
        // entry, so ConnectShipment gathers every shipment for the key on one object.
        if (!_lookup.TryGetValue(key, out DeliveryAddress? invoicesDeliveryAddress))
        {
            if (adr.ADR_CustomerVisible == true)
            {
                Add(adr);
            }
            invoicesDeliveryAddress = adr;
            _lookup[key] = invoicesDeliveryAddress;
        }
        // Example: a hidden address with 12 km followed by a visible one with 8 km gives the
        // visible address a Distance of 20, and the running total goes back to 0.
        if (!sender && invoicesDeliveryAddress.ADR_CustomerVisible == true && _assignedKeys.Add(key))
        {
            invoicesDeliveryAddress.Distance = _accumulatedDistanceKM;
            _accumulatedDistanceKM = default;
            invoicesDeliveryAddress.AddServices = new AddressAddServiceList(invoicesDeliveryAddress);
            foreach (DeliveryAddService deliveryaddservice in _accumulatedAddServices)
            {
                invoicesDeliveryAddress.AddServices.Add(deliveryaddservice);
            }
            _accumulatedAddServices.Clear();
        }
        invoicesDeliveryAddress.ConnectShipment(adr, sender);
    }

    /// <summary>
    /// Runs the sender pass and then the receiver pass, each on a fresh DeliveryAddress built from
    /// the same model.
    /// </summary>
    public void AddAddress(Model.ReportData.Invoices.DeliveryAddress model)
    {
        AddAddress(model, true);
        AddAddress(model, false);
    }
    /// <summary>
    /// The extra distance lands on the next visible address assigned by a receiver pass.
    /// </summary>
    public void AddToDistance(decimal distance)
    {
        _accumulatedDistanceKM += distance;
    }
}
