/*
 * Saves customer records and fetches the next free customer number, each through one stored
 * procedure call on the injected IDatabaseAccess. Save passes on all thirty arguments, covering
 * identity, contact, invoice address and visit address fields, and returns the integer the
 * procedure yields. GetNextFreeCustomerNumber returns a string.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Web.Resource;

namespace Cyritia.Main.Server.Web.Resource
{
    public class Customer : ICustomer, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Injected once; used by both methods.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        public Customer(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// The signature lists the arguments in a different order from the name-value pairs below,
        /// where name comes before number and code. When a field is added, both the signature and
        /// the pair list must change, and each value must sit next to its own name.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public int Save(int OFF_Id, int CUS_Id, int CUS_COU_Id_Invoice,
            int CUS_COU_Id_Visit, string CUS_CustomerNumber,
            string CUS_CustomerCode, string CUS_Name,
            string CUS_OrgNo, string CUS_Phone1,
            string CUS_EmailAddress, string CUS_AddrLine1Inv,
            string CUS_AddrLine2Inv, string CUS_AddrLine3Inv,
            string CUS_InfoInv, string CUS_CompanyInv,
            string CUS_StreetInv, string CUS_StreetNoInv,
            string CUS_ZipCodeInv, string CUS_CityInv,
            string CUS_StateInv, string CUS_AddrLine1Visit,
            string CUS_AddrLine2Visit, string CUS_AddrLine3Visit,
            string CUS_InfoVisit, string CUS_CompanyVisit,
            string CUS_StreetVisit, string CUS_StreetNoVisit,
            string CUS_ZipCodeVisit, string CUS_CityVisit,
            string CUS_StateVisit)
        {
            // None of the ids go through NullIfZeroOrEmpty, so a CUS_Id of zero reaches the
            // procedure as zero. The scalar passes through Util.CheckForNullInteger before it is
            // returned.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inetr_cus_save",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "CUS_COU_Id_Invoice", CUS_COU_Id_Invoice,
                "CUS_COU_Id_Visit", CUS_COU_Id_Visit,
                "CUS_Name", CUS_Name,
                "CUS_CustomerNumber", CUS_CustomerNumber,
                "CUS_CustomerCode", CUS_CustomerCode,                
                "CUS_OrgNo", CUS_OrgNo,
                "CUS_Phone1", CUS_Phone1,
                "CUS_EmailAddress", CUS_EmailAddress,
                "CUS_AddrLine1Inv", CUS_AddrLine1Inv,
                "CUS_AddrLine2Inv", CUS_AddrLine2Inv,
                "CUS_AddrLine3Inv", CUS_AddrLine3Inv,
                "CUS_InfoInv", CUS_InfoInv,
                "CUS_CompanyInv", CUS_CompanyInv,
                "CUS_StreetInv", CUS_StreetInv,
                "CUS_StreetNoInv", CUS_StreetNoInv,
                "CUS_ZipCodeInv", CUS_ZipCodeInv,
                "CUS_CityInv", CUS_CityInv,
                "CUS_StateInv", CUS_StateInv,
                "CUS_AddrLine1Visit", CUS_AddrLine1Visit,
                "CUS_AddrLine2Visit", CUS_AddrLine2Visit,
                "CUS_AddrLine3Visit", CUS_AddrLine3Visit,
                "CUS_InfoVisit", CUS_InfoVisit,
                "CUS_CompanyVisit", CUS_CompanyVisit,
                "CUS_StreetVisit", CUS_StreetVisit,
                "CUS_StreetNoVisit", CUS_StreetNoVisit,
                "CUS_ZipCodeVisit", CUS_ZipCodeVisit,
                "CUS_CityVisit", CUS_CityVisit,
                "CUS_StateVisit", CUS_StateVisit
            ));
        }


        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public string GetNextFreeCustomerNumber(int OFF_Id)
        {
            // The result passes through Util.CheckForNullString; the office id is the only input.
            return Util.CheckForNullString(_databaseAccess.ExecuteScalar("k2_inetr_cus_get_next_free_customer_number",
                "OFF_Id", OFF_Id));
        }

    }
}
