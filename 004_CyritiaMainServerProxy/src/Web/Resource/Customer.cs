/*
 * Saves customer records and asks for the next free customer number by forwarding to the injected
 * caller, with one route and one parameter object per call. Each argument is copied into a
 * property of the same name, so each parameter object mirrors its method's signature.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Resource;
using Cyritia.Main.Api.Model.Parameters.Web.Resource;

namespace Cyritia.Main.ServerProxy.Web.Resource
{
    public class Customer : ICustomer
    {
        private readonly ICallerBase _callerBase;

        public Customer(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Takes thirty arguments: four ints, six general strings, ten fields ending in Inv and ten
        /// ending in Visit. Each is copied into CustomerSaveParameter by name, so adding an
        /// argument also needs a matching property there. Returns the int that the caller gives
        /// back.
        /// </summary>
        public int Save(int OFF_Id, int CUS_Id, int CUS_COU_Id_Invoice, int CUS_COU_Id_Visit, string CUS_CustomerNumber, string CUS_CustomerCode, string CUS_Name, string CUS_OrgNo, string CUS_Phone1, string CUS_EmailAddress, string CUS_AddrLine1Inv, string CUS_AddrLine2Inv, string CUS_AddrLine3Inv, string CUS_InfoInv, string CUS_CompanyInv, string CUS_StreetInv, string CUS_StreetNoInv, string CUS_ZipCodeInv, string CUS_CityInv, string CUS_StateInv, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit)
        {
            return _callerBase.RestCall<int>("/WebResourceCustomer/Save/", new CustomerSaveParameter() { OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_COU_Id_Invoice = CUS_COU_Id_Invoice, CUS_COU_Id_Visit = CUS_COU_Id_Visit, CUS_CustomerNumber = CUS_CustomerNumber, CUS_CustomerCode = CUS_CustomerCode, CUS_Name = CUS_Name, CUS_OrgNo = CUS_OrgNo, CUS_Phone1 = CUS_Phone1, CUS_EmailAddress = CUS_EmailAddress, CUS_AddrLine1Inv = CUS_AddrLine1Inv, CUS_AddrLine2Inv = CUS_AddrLine2Inv, CUS_AddrLine3Inv = CUS_AddrLine3Inv, CUS_InfoInv = CUS_InfoInv, CUS_CompanyInv = CUS_CompanyInv, CUS_StreetInv = CUS_StreetInv, CUS_StreetNoInv = CUS_StreetNoInv, CUS_ZipCodeInv = CUS_ZipCodeInv, CUS_CityInv = CUS_CityInv, CUS_StateInv = CUS_StateInv, CUS_AddrLine1Visit = CUS_AddrLine1Visit, CUS_AddrLine2Visit = CUS_AddrLine2Visit, CUS_AddrLine3Visit = CUS_AddrLine3Visit, CUS_InfoVisit = CUS_InfoVisit, CUS_CompanyVisit = CUS_CompanyVisit, CUS_StreetVisit = CUS_StreetVisit, CUS_StreetNoVisit = CUS_StreetNoVisit, CUS_ZipCodeVisit = CUS_ZipCodeVisit, CUS_CityVisit = CUS_CityVisit, CUS_StateVisit = CUS_StateVisit });
        }

        /// <summary>
        /// Sends only OFF_Id, and returns the caller's string without parsing or changing it.
        /// </summary>
        public string GetNextFreeCustomerNumber(int OFF_Id)
        {
            return _callerBase.RestCall<string>("/WebResourceCustomer/GetNextFreeCustomerNumber/", new CustomerGetNextFreeCustomerNumberParameter() { OFF_Id = OFF_Id });
        }
    }
}
