/*
 * Request shapes for vehicle and delivery map lookups, keyed either by SUP_Id with SHI_Id or by
 * CUS_Id with DEL_Id.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class MapGetVehicleAndDeliveryInfoForSupplierParameter
{
    public int OFF_Id { get; set; }
    public int SUP_Id { get; set; }
    public int SHI_Id { get; set; }
}

public class MapGetVehicleAndDeliveryInfoForCustomerParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CRE_Id { get; set; }
    public int DEL_Id { get; set; }
}

/// <summary>
/// Id_From and PositionSince are nullable, so leaving them out differs from sending 0 or
/// DateTime.MinValue; UsePositionHistory defaults to false.
/// </summary>
public class MapGetVehicleAndDeliveryInfoForCustomerNewParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int DEL_Id { get; set; }
    public int VHC_Id { get; set; }
    public int EMP_Id { get; set; }
    public int? Id_From { get; set; }
    public DateTime? PositionSince { get; set; }
    public bool UsePositionHistory { get; set; }
}
