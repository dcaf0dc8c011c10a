/*
 * Request shapes for the CRE_ get-all, delete and save calls, each scoped by OFF_Id and CUS_Id,
 * with properties only and no logic. The save shape carries the full editable record in one
 * object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class CustomerReferenceGetAllParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
}

public class CustomerReferenceDeleteParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CRE_Id { get; set; }
}

/// <summary>
/// Holds CRE_Id alongside every editable field, including fifteen bools from CRE_InetUser through
/// CRE_ShowOnlyReferenceDeliveries; any flag a caller omits reads false, and CRE_Password stays
/// null unless it is set.
/// </summary>
public class CustomerReferenceSaveParameter
{
    public int OFF_Id { get; set; }
    public int CRE_Id { get; set; }
    public int CUS_Id { get; set; }
    public string CRE_Name { get; set; }
    public string CRE_EmailAddress { get; set; }
    public string CRE_MobilePhone { get; set; }
    public string CRE_Phone { get; set; }
    public string CRE_Password { get; set; }
    public bool CRE_InetUser { get; set; }
    public bool CRE_AllowOrder { get; set; }
    public bool CRE_AllowCalculatePrice { get; set; }
    public bool CRE_AllowMultiOrder { get; set; }
    public bool CRE_AllowSearch { get; set; }
    public bool CRE_AllowAddresses { get; set; }
    public bool CRE_AllowChangeOrder { get; set; }
    public bool CRE_AllowInvoices { get; set; }
    public bool CRE_AllowPOD { get; set; }
    public bool CRE_AllowMap { get; set; }
    public bool CRE_AllowSettings { get; set; }
    public bool CRE_AllowUsers { get; set; }
    public bool CRE_AllowArrivingDeparting { get; set; }
    public bool CRE_ShowPrices { get; set; }
    public bool CRE_ShowOnlyReferenceDeliveries { get; set; }
}
