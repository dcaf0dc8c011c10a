/*
 * Request shapes for reading CRE_ settings and saved addresses, and for saving the settings in one
 * object keyed by OFF_Id and CRE_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class SettingsGetCustomerReferenceSettingsParameter
{
    public int OFF_Id { get; set; }
    public int CRE_Id { get; set; }
}

public class SettingsGetInternetFrequentAddressesParameter
{
    public int OFF_Id { get; set; }
    public int CRE_Id { get; set; }
}

public class SettingsSaveParameter
{
    public int OFF_Id { get; set; }
    public int CRE_Id { get; set; }
    /// <summary>
    /// CRE_IFA_Id_From and CRE_IFA_Id_To are plain ints, so leaving one out sends 0;
    /// CRE_NumberOfDaysToAddToDate has no range limit here.
    /// </summary>
    public int CRE_IFA_Id_From { get; set; }
    public int CRE_IFA_Id_To { get; set; }
    public int CRE_REG_Id_WebOrder { get; set; }
    public int CRE_NumberOfDaysToAddToDate { get; set; }
    public bool CRE_ManualOrderDate { get; set; }
    public string CRE_AutomaticInternetOrderMessage { get; set; }
}
