/*
 * Carries search inputs for terminal freight-bill and package-id lookups at a HUB_Id, plus
 * remaining-hub and id-extension queries. The arriving and departing variants share OFF_Id,
 * HUB_Id, a search string, OFF_Id_Resource, EMP_Id and VHC_Id. Only the departing ones add SCO_Id,
 * and only the arriving package search adds IncludeAlreadyDelivered.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class TerminalSearchArrivingFreightBillParameter
{
    public int OFF_Id { get; set; }
    public int HUB_Id { get; set; }
    /// <summary>
    /// DEL_FreightBill is a string, so it stays null if the caller never sets it.
    /// </summary>
    public string DEL_FreightBill { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
}

public class TerminalSearchDepartingFreightBillParameter
{
    public int OFF_Id { get; set; }
    public int HUB_Id { get; set; }
    public string DEL_FreightBill { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
}

public class TerminalSearchArrivingPackageIdParameter
{
    public int OFF_Id { get; set; }
    public int HUB_Id { get; set; }
    public string PAC_PackageId { get; set; }
    /// <summary>
    /// IncludeAlreadyDelivered is PascalCase, unlike the lower-case flags in sibling types, and it
    /// defaults to false.
    /// </summary>
    public bool IncludeAlreadyDelivered { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
}

public class TerminalSearchDepartingPackageIdParameter
{
    public int OFF_Id { get; set; }
    public int HUB_Id { get; set; }
    public string PAC_PackageId { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
}

public class TerminalGetRemainingHubsParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int HUB_Id { get; set; }
}

public class TerminalGetShipmentsToAssignUsingIdExtensionsParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// keyWord is null until set, each of the four bools below defaults to false, and filter is an
    /// int that defaults to 0. A caller that sets only keyWord therefore sends all four flags as
    /// false.
    /// </summary>
    public string keyWord { get; set; }
    public bool shipmentId { get; set; }
    public bool deliveryId { get; set; }
    public bool freightBill { get; set; }
    public bool packageId { get; set; }
    public int filter { get; set; }
}
