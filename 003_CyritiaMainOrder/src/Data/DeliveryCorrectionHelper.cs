/*
 * Produces a DeliveryCorrection for a delivery with a fixed set of default field values, getting
 * the bare object from the injected correction factory.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

[ClassAccess(AOB_AccessObject.Delivery)]
public class DeliveryCorrectionHelper
{
    protected readonly IDeliveryCorrectionFactory _dataDeliveryCorrectionFactory;

    public DeliveryCorrection CreateDefault(Delivery del)
    {
        // Defaults INR_Id to 0 and createDefaultCreditingUnits to true, so this overload always
        // sets DCO_PunishResource to true.
        return CreateDefault(del, 0, true);
    }

    public DeliveryCorrection CreateDefault(Delivery del, int INR_Id, bool createDefaultCreditingUnits)
    {
        // A missing delivery, or one whose DEL_Id is 0, yields null rather than a correction, so
        // callers must check the result.
        if (del == null || del.DEL_Id == 0)
            return null;

        var data = _dataDeliveryCorrectionFactory.Create(del, null);

        data.OFF_Id = del.OFF_Id;
        data.DCO_DEL_Id = del.DEL_Id;
        data.DCO_INR_Id = INR_Id;
        data.DCO_DIS_Id = Model.Tables.DIS_DeliveryInvoiceStatus.MayBeCleared;
        // A factor of 1 with no manual price leaves the price unscaled and not overridden.
        data.DCO_PriceFactor = 1;
        data.DCO_ManualPrice = null;
        data.DCO_PunishResource = false;
        data.DCO_NoFuelExtra = false;
        data.DCO_NoCurrencyExtra = false;

        // The flag only switches DCO_PunishResource to true; when it is false the value stays
        // false from the line above.
        if (createDefaultCreditingUnits)
        {
            data.DCO_PunishResource = true;
        }

        return data;
    }

    public DeliveryCorrectionHelper(IDeliveryCorrectionFactory dataDeliveryCorrectionFactory)
    {
        _dataDeliveryCorrectionFactory = dataDeliveryCorrectionFactory;
    }

}
