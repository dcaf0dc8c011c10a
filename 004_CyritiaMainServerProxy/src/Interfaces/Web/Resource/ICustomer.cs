/*
 * Customer record calls: Save takes every customer field as its own argument, and
 * GetNextFreeCustomerNumber returns a customer number for an office as a string.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Web.Resource
{
    public interface ICustomer
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// Invoice fields (suffix Inv) and visit fields (suffix Visit) are parallel blocks, each
        /// with its own country id, so swapping them still compiles because all are strings.
        /// </summary>
        int Save(int OFF_Id, int CUS_Id, int CUS_COU_Id_Invoice, int CUS_COU_Id_Visit, string CUS_CustomerNumber, string CUS_CustomerCode, string CUS_Name, string CUS_OrgNo, string CUS_Phone1, string CUS_EmailAddress, string CUS_AddrLine1Inv, string CUS_AddrLine2Inv, string CUS_AddrLine3Inv, string CUS_InfoInv, string CUS_CompanyInv, string CUS_StreetInv, string CUS_StreetNoInv, string CUS_ZipCodeInv, string CUS_CityInv, string CUS_StateInv, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit);
        string GetNextFreeCustomerNumber(int OFF_Id);
    }
}
