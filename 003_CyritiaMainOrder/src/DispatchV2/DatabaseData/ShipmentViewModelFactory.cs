/*
 * Builds shipment view models for a delivery, handing each the shared logger and cache; the
 * barcode factory is created on the first Create call and reused afterwards.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class ShipmentViewModelFactory(
    Lazy<IReportItemBarCodeFactory> reportItemBarCodeFactory,
    ICyritiaLogger cyritiaLogger,
    ICache cache) : IShipmentViewModelFactory
{
    public ShipmentViewModel Create(DeliveryViewModel parent, Shipment model)
    {
        return new ShipmentViewModel(reportItemBarCodeFactory.Value, cyritiaLogger, cache, parent, model);
    }
}
