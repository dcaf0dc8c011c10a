/*
 * Carries inputs for consignment-based shipment updates, delivery invoice status, saving lookup
 * values and per-working-session cost calculation. ShipmentsSaveLookupValuesParameter holds two
 * lists, rcus and shipments, each null until assigned. A reader of that type has to handle null,
 * empty and filled lists.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsUpdateConsignedShipmentBasedOnConsignmentParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int USR_Id { get; set; }
}

public class ShipmentsUpdateDeliveryInvoiceStatusParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int DIS_Id { get; set; }
}

public class ShipmentsSaveLookupValuesParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public List<ResourceCreditingUnitLookupValues> rcus { get; set; }
    public List<ShipmentLookupValues> shipments { get; set; }
}

public class ShipmentsCalculateCostByWorkingSessionParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
}
