/*
 * Report-level summary for one office and customer, holding the invoices added through AddData.
 * The customer and office text fields are not stored: each one reads Customer or Office, and each
 * of those is a cache lookup. Today and Now are fixed when the object is built. TotalAdvance is a
 * plain settable string that Loader fills in after the invoices are added.
 */
#region Using Directives

using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;

#endregion

namespace Cyritia.Main.Order.ReportData.InvoiceSummaries
{
    public class Summary
    {
        #region Private Members

        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;
        
        #endregion //Private Members
        
        public int OFF_Id;
        public int CUS_Id;
        /// <summary>
        /// Created in the constructor with this summary as its owner, so AddInvoice links every
        /// invoice back to this summary.
        /// </summary>
        public Lists.InvoiceList Invoices;
        
        /// <summary>
        /// Each of these reads Customer, a new cache lookup every time. Only the country name falls
        /// back to an empty string.
        /// </summary>
        public string CUS_CustomerCode => Customer.CUS_CustomerCode;
        public string CUS_CustomerNumber => Customer.CUS_CustomerNumber;
        public bool CUS_InvoiceAttachment => Customer.CUS_InvoiceAttachment;
        public string CUS_VatNumber => Customer.CUS_VATNumber;
        public string CUS_InvRef => Customer.CUS_InvRef;
        public string CUS_CompanyInv => Customer.CUS_CompanyInv;
        public string CUS_AddrLine1Inv => Customer.CUS_AddrLine1Inv;
        public string CUS_AddrLine2Inv => Customer.CUS_AddrLine2Inv;
        public string CUS_AddrLine3Inv => Customer.CUS_AddrLine3Inv;
        public string CUS_StreetInv => Customer.CUS_StreetInv;
        public string CUS_StreetNoInv => Customer.CUS_StreetNoInv;
        public string CUS_ZipCodeInv => Customer.CUS_ZipCodeInv;
        public string CUS_CityInv => Customer.CUS_CityInv;
        public string CUS_CountryInv => Customer.CountryInvoice?.COU_Name ?? "";

        public string OFF_InvText => Office.OFF_InvText;
        public string OFF_OrgNo => Office.OFF_OrgNo;
        public string OFF_BoardLocation => Office.OFF_BoardLocation;
        public string OFF_AccountNoBG => Office.OFF_AccountNoBG;
        public string OFF_AccountNoPG => Office.OFF_AccountNoPG;
        public string OFF_AddrLine1Inv => Office.OFF_AddrLine1Inv;
        public string OFF_AddrLine2Inv => Office.OFF_AddrLine2Inv;
        public string OFF_AddrLine3Inv => Office.OFF_AddrLine3Inv;
        public string OFF_CompanyInv => Office.OFF_CompanyInv;
        public string OFF_StreetInv => Office.OFF_StreetInv;
        public string OFF_StreetNoInv => Office.OFF_StreetNoInv;
        public string OFF_ZipCodeInv => Office.OFF_ZipCodeInv;
        public string OFF_CityInv => Office.OFF_CityInv;
        public string OFF_CountryInv => Office.Country?.COU_Name ?? "";
        public string OFF_NameInv => Office.OFF_NameInv;
        public string OFF_RemarkTimeInv => Office.OFF_RemarkTimeInv;
        public string OFF_ContactPhoneInv => Office.OFF_ContactPhoneInv;
        public string OFF_ContactFaxInv => Office.OFF_ContactFaxInv;
        public string OFF_ContactEmailInv => Office.OFF_ContactEmailInv;
        public string OFF_ContactUrlInv => Office.OFF_ContactUrlInv;
        public string OFF_BankDetailsInv => Office.OFF_BankDetailsInv;
        public string OFF_OfficeDetailsInv => Office.OFF_OfficeDetailsInv;

        public string TotalAdvance { get; set; }

        /// <summary>
        /// Looked up by OFF_Id on every read; nothing is cached on this object.
        /// </summary>
        public Office? Office => _cache.Offices.GetSingle(OFF_Id);

        public Cyritia.Main.Common.CacheItems.DataItems.Customer? Customer => _cache.Customers.GetSingle(OFF_Id, CUS_Id, true);
        public ApplicationUser? CurrentUser => _cache.ApplicationUsers.GetSingle(OFF_Id, _globalData.USR_Id, true);

        /// <summary>
        /// Field initializers, so both values are captured once when the object is built.
        /// </summary>
        public DateTime Today = Time.Today;
        public DateTime Now = Time.Now;
        
        public Summary(ICache cache, IGlobalData globalData, int OFF_Id, int CUS_Id)
        {
            _cache = cache;
            _globalData = globalData;
            // The list needs only this reference, so creating it before Load assigns the ids is
            // fine.
            Invoices = new Lists.InvoiceList(this);
            Load(OFF_Id, CUS_Id);
        }

        private void Load(int OFF_Id, int CUS_Id)
        {
            this.OFF_Id = OFF_Id;
            this.CUS_Id = CUS_Id;
        }

        /// <summary>
        /// The new Invoice builds its Key right away from the model. Adding it through AddInvoice
        /// sets its Summary to this object.
        /// </summary>
        public void AddData(Cyritia.Main.Model.ReportData.InvoiceSummaries.Invoice model)
        {
            Invoices.AddInvoice(new Invoice(model));
        }
    }
}
