/*
 * Declares customer save and a next-free-customer-number lookup returning a string. Save takes
 * CUS_Id, two country ids, and identity and contact fields. These are followed by two parallel
 * address blocks, one suffixed Inv and one suffixed Visit, with the same ten fields each, and Save
 * returns an int.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Web.Resource
{
    public interface ICustomer : ISoaService
    {
        int Save(int OFF_Id, int CUS_Id, int CUS_COU_Id_Invoice, int CUS_COU_Id_Visit, string CUS_CustomerNumber, string CUS_CustomerCode, string CUS_Name, string CUS_OrgNo, string CUS_Phone1, string CUS_EmailAddress, string CUS_AddrLine1Inv, string CUS_AddrLine2Inv, string CUS_AddrLine3Inv, string CUS_InfoInv, string CUS_CompanyInv, string CUS_StreetInv, string CUS_StreetNoInv, string CUS_ZipCodeInv, string CUS_CityInv, string CUS_StateInv, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit);
        string GetNextFreeCustomerNumber(int OFF_Id);
    }
}
