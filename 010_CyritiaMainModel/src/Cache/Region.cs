/*
 * Holds one region row taken from a DataRow. The inherited Id, Name and Code carry its identity,
 * and its own properties carry invoice address, contact, bank and tax text, image and country
 * references, and two optional per-stop service times. Both constructors and Load end in
 * LoadAsSearchResult, which copies every column in one pass. The office id comes from the caller
 * rather than from the row, unlike Report or Route, which read OFF_Id from the row.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class Region : CacheItemModelBase
    {
        /// <summary>
        /// Read through Util.CheckForNullInteger, as are both image ids, so a null in these columns
        /// never reaches a direct int unbox; what the property holds then is whatever that helper
        /// returns.
        /// </summary>
        public int REG_COU_Id_Invoice { get; set; }
        public int REG_IMG_Id_Small { get; set; }
        public int REG_IMG_Id_Large { get; set; }
        public string REG_Descr { get; set; }
        public string REG_NameInv { get; set; }
        public string REG_OrgNo { get; set; }
        public string REG_BoardLocation { get; set; }
        public string REG_EmailAddress { get; set; }
        public string REG_PhoneNo { get; set; }
        public string REG_FaxNo { get; set; }
        public string REG_AccountNoBG { get; set; }
        public string REG_AccountNoPG { get; set; }
        public string REG_VATNumber { get; set; }
        public string REG_OVTNumber { get; set; }
        public string REG_IBAN { get; set; }
        public string REG_BIC { get; set; }
        public string REG_AddrLine1Inv { get; set; }
        public string REG_AddrLine2Inv { get; set; }
        public string REG_AddrLine3Inv { get; set; }
        public string REG_CompanyInv { get; set; }
        public string REG_StreetInv { get; set; }
        public string REG_StreetNoInv { get; set; }
        public string REG_CityInv { get; set; }
        public string REG_ZipCodeInv { get; set; }
        public string REG_RemarkTimeInv { get; set; }
        public string REG_InvText { get; set; }
        public string REG_InvoiceReference { get; set; }
        public string REG_ContactPhoneInv { get; set; }
        public string REG_ContactFaxInv { get; set; }
        public string REG_ContactEmailInv { get; set; }
        public string REG_ContactUrlInv { get; set; }
        public string REG_BankDetailsInv { get; set; }
        public string REG_OfficeDetailsInv { get; set; }
        /// <summary>
        /// Nullable and loaded with CheckForNullableInteger, so a missing value stays distinct from
        /// any number; callers must handle null before doing arithmetic with either service time.
        /// </summary>
        public int? REG_ServiceTimeFirstStopSeconds { get; set; }
        public int? REG_ServiceTimeAdditionalStopSeconds { get; set; }


        /// <summary>
        /// Leaves every property at its default, for callers that set properties themselves or call
        /// Load afterwards.
        /// </summary>
        public Region()
        {

        }

        /// <summary>
        /// Equivalent to new Region() followed by Load(dr, OFF_Id).
        /// </summary>
        public Region(DataRow dr, int OFF_Id)
        {
            this.Load(dr, OFF_Id);
        }
        /// <summary>
        /// Every column not routed through Util is a direct cast, so each string column must be
        /// non-null and each unboxed column must have exactly the cast type. For example, a DBNull
        /// in REG_Descr throws InvalidCastException after Id, Name and Code are already set, which
        /// leaves a half-filled object. A column name absent from the row's table throws from the
        /// DataRow indexer.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr, int OFF_Id)
        {
            // Taken from the argument, not the row, so the result set needs no OFF_Id column.
            this.OFF_Id = OFF_Id;
            this.Id = (int)dr["REG_Id"];
            this.REG_COU_Id_Invoice = Util.CheckForNullInteger(dr["REG_COU_Id_Invoice"]);
            this.REG_IMG_Id_Small = Util.CheckForNullInteger(dr["REG_IMG_Id_Small"]);
            this.REG_IMG_Id_Large = Util.CheckForNullInteger(dr["REG_IMG_Id_Large"]);
            this.Name = (string)dr["REG_Name"];
            this.Code = (string)dr["REG_Code"];
            this.REG_Descr = (string)dr["REG_Descr"];
            this.REG_NameInv = (string)dr["REG_NameInv"];
            this.REG_OrgNo = (string)dr["REG_OrgNo"];
            this.REG_BoardLocation = (string)dr["REG_BoardLocation"];
            this.REG_EmailAddress = (string)dr["REG_EmailAddress"];
            this.REG_PhoneNo = (string)dr["REG_PhoneNo"];
            this.REG_FaxNo = (string)dr["REG_FaxNo"];
            this.REG_AccountNoBG = (string)dr["REG_AccountNoBG"];
            this.REG_AccountNoPG = (string)dr["REG_AccountNoPG"];
            this.REG_VATNumber = (string)dr["REG_VATNumber"];
            this.REG_OVTNumber = (string)dr["REG_OVTNumber"];
            this.REG_IBAN = (string)dr["REG_IBAN"];
            this.REG_BIC = (string)dr["REG_BIC"];
            this.REG_AddrLine1Inv = (string)dr["REG_AddrLine1Inv"];
            this.REG_AddrLine2Inv = (string)dr["REG_AddrLine2Inv"];
            this.REG_AddrLine3Inv = (string)dr["REG_AddrLine3Inv"];
            this.REG_CompanyInv = (string)dr["REG_CompanyInv"];
            this.REG_StreetInv = (string)dr["REG_StreetInv"];
            this.REG_StreetNoInv = (string)dr["REG_StreetNoInv"];
            this.REG_CityInv = (string)dr["REG_CityInv"];
            this.REG_ZipCodeInv = (string)dr["REG_ZipCodeInv"];
            this.REG_RemarkTimeInv = (string)dr["REG_RemarkTimeInv"];
            this.REG_InvText = (string)dr["REG_InvText"];
            this.REG_InvoiceReference = (string)dr["REG_InvoiceReference"];
            this.REG_ContactPhoneInv = (string)dr["REG_ContactPhoneInv"];
            this.REG_ContactFaxInv = (string)dr["REG_ContactFaxInv"];
            this.REG_ContactEmailInv = (string)dr["REG_ContactEmailInv"];
            this.REG_ContactUrlInv = (string)dr["REG_ContactUrlInv"];
            this.REG_BankDetailsInv = (string)dr["REG_BankDetailsInv"];
            this.REG_OfficeDetailsInv = (string)dr["REG_OfficeDetailsInv"];
            this.REG_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["REG_ServiceTimeFirstStopSeconds"]);
            this.REG_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["REG_ServiceTimeAdditionalStopSeconds"]);
            // REG_Active must be stored as a boolean; any other stored type fails the unbox.
            this.IsActive = (bool)dr["REG_Active"];
        }

        /// <summary>
        /// Only delegates, so Load and LoadAsSearchResult fill exactly the same properties.
        /// </summary>
        public void Load(DataRow dr, int OFF_Id)
        {
            this.LoadAsSearchResult(dr, OFF_Id);
        }
    }
}
