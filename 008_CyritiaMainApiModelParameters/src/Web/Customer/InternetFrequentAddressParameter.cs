/*
 * Request shapes for the IFA_ address calls: get-all, keyword lookup, single fetch, save, delete
 * and default country. Get-all, single fetch and delete name the CUS_Id field plainly, while save
 * carries it as IFA_CUS_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class InternetFrequentAddressGetAllParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
}

/// <summary>
/// Takes an OFF_Id and a keyWord string but no CUS_Id, unlike the other lookups here.
/// </summary>
public class InternetFrequentAddressGetAddressesParameter
{
    public int OFF_Id { get; set; }
    public string keyWord { get; set; }
}

public class InternetFrequentAddressGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int IFA_Id { get; set; }
}

/// <summary>
/// Six ints (OFF_Id and five IFA_ Ids) plus fourteen address strings; an unset Id reads 0 and an
/// unset string reads null.
/// </summary>
public class InternetFrequentAddressSaveParameter
{
    public int OFF_Id { get; set; }
    public int IFA_Id { get; set; }
    public int IFA_CUS_Id { get; set; }
    public int IFA_CRE_Id { get; set; }
    public int IFA_COU_Id { get; set; }
    public int IFA_HUB_Id { get; set; }
    public string IFA_AddrLine1 { get; set; }
    public string IFA_AddrLine2 { get; set; }
    public string IFA_AddrLine3 { get; set; }
    public string IFA_Company { get; set; }
    public string IFA_Street { get; set; }
    public string IFA_StreetNo { get; set; }
    public string IFA_ZipCode { get; set; }
    public string IFA_City { get; set; }
    public string IFA_State { get; set; }
    public string IFA_EntreCode { get; set; }
    public string IFA_Phone { get; set; }
    public string IFA_EmailAddress { get; set; }
    public string IFA_Instructions { get; set; }
    public string IFA_ExternalCode { get; set; }
}

public class InternetFrequentAddressDeleteParameter
{
    public int OFF_Id { get; set; }
    public int IFA_Id { get; set; }
    public int CUS_Id { get; set; }
}

public class InternetFrequentAddressGetDefaultCountryParameter
{
    public int OFF_Id { get; set; }
}
