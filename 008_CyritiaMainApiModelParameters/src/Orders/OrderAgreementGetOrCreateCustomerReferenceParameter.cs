/*
 * Carries the fields of one CRE record plus OFF_Id: the CRE_CUS_Id key, name, phone, mobile, email
 * and password strings, and the CRE_InetUser flag.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetOrCreateCustomerReferenceParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_CUS_Id { get; set; }
        public string CRE_Name { get; set; }
        public string CRE_Phone { get; set; }
        public string CRE_MobilePhone { get; set; }
        public string CRE_EmailAddress { get; set; }
        public string CRE_Password { get; set; }
        public bool CRE_InetUser { get; set; }
    }
}
