/*
 * Request shapes for order-entry lookups such as addresses, search columns, vehicles, employees,
 * templates and reference settings, each keyed by OFF_Id plus one or two further values. One shape
 * carries whole model objects instead of Ids.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class OrderGetInternetFrequentAddressParameter
{
    public int OFF_Id { get; set; }
    public int IFA_Id { get; set; }
}

public class OrderGetInternetOrderSearchColumnsParameter
{
    public int OFF_Id { get; set; }
    public int IOS_Id { get; set; }
}

public class OrderGetVehiclesParameter
{
    public int OFF_Id { get; set; }
    public int SUP_Id { get; set; }
}

public class OrderGetEmployeesParameter
{
    public int OFF_Id { get; set; }
    public int SUP_Id { get; set; }
}

public class OrderSearchAddressesParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    /// <summary>
    /// Defaults to false, so terminal addresses are only asked for when the caller sets this.
    /// </summary>
    public bool ShowTerminalAddresses { get; set; }
    public string keyWord { get; set; }
}

public class OrderGetCustomerReferenceSettingsParameter
{
    public int OFF_Id { get; set; }
    public int CRE_Id { get; set; }
}

public class OrderGetWebTemplatesParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
}

/// <summary>
/// The pickup window is two nullable DateTimes, so either end can be left open as null. del and
/// startAddress are model objects rather than Ids and are null unless the caller sets them.
/// </summary>
public class OrderGetCollectionPickupForOrderParameter
{
    public int OFF_Id { get; set; }
    public int HUB_Id { get; set; }
    public DateTime? earliestPickup { get; set; }
    public DateTime? latestPickup { get; set; }
    public Cyritia.Main.Model.Order.Delivery del { get; set; }
    public Cyritia.Main.Model.Order.Address startAddress { get; set; }
}
