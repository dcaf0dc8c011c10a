/*
 * Holds one subcontractor row in memory by copying each column of a DataRow into a typed property,
 * including the OFF_Id, Id, Order, Code, Name and IsActive members inherited from
 * CacheItemModelBase. The DataRow constructor calls Load, and Load calls LoadAsSearchResult, so
 * every load path fills the same fields in the same way. Columns that may hold DBNull go through
 * the Util.CheckForNull helpers. Every other column is read with a direct cast, so the row must
 * supply a non-null value of exactly the cast type or the load throws.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class Subcontractor : CacheItemModelBase
    {
        #region Properties
        
        /// <summary>
        /// These are id columns. Only SCO_COU_Id is read with a direct int cast; the others pass
        /// through Util.CheckForNullInteger, so the value they get from a DBNull column depends on
        /// that helper.
        /// </summary>
        public int SCO_COU_Id { get; set; }
        public int SCO_IPC_Id { get; set; }
        public int SCO_RPA_Id { get; set; }
        public int SCO_RPS_Id { get; set; }
        public int SCO_SII_Id { get; set; }
        public int SCO_FEG_Id { get; set; }
        public int SCO_CEG_Id { get; set; }
        public int SCO_IOS_Id { get; set; }
        public int SCO_CUS_Id { get; set; }
        public int SCO_REP_Id_SupplierBill { get; set; }
        public int SCO_CUR_Id { get; set; }
        public int SCO_FUE_Id { get; set; }
        /// <summary>
        /// These flags are read with (bool) casts, so their columns must hold non-null bit values.
        /// </summary>
        public bool SCO_SendsInvoice { get; set; }
        public bool SCO_NoFuelExtra { get; set; }
        public bool SCO_NoCurrencyExtra { get; set; }
        public bool SCO_CreateAutomaticCostPriceItems { get; set; }
        public bool SCO_DoNotSendExternalCredit { get; set; }

        /// <summary>
        /// The string fields are read with (string) casts, except SCO_Guid, which goes through
        /// Util.CheckForNullString. A DBNull in any other string column makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public string SCO_Guid { get; set; }
        public string SCO_LedgerNumber { get; set; }
        public string SCO_ExternalUrl { get; set; }
        public string SCO_Descr { get; set; }
        public string SCO_OrganizationNumber { get; set; }
        public string SCO_VatNumber { get; set; }
        /// <summary>
        /// This is nullable because the loader fills it through Util.CheckForNullableLocalDate
        /// rather than a cast.
        /// </summary>
        public LocalDate? SCO_TaxRegistrationEndDate { get; set; }
        public string SCO_BankAccountNumber { get; set; }
        public string SCO_AddrLine1 { get; set; }
        public string SCO_AddrLine2 { get; set; }
        public string SCO_AddrLine3 { get; set; }
        public string SCO_Company { get; set; }
        public string SCO_Street { get; set; }
        public string SCO_StreetNo { get; set; }
        public string SCO_ZipCode { get; set; }
        public string SCO_City { get; set; }
        public string SCO_State { get; set; }
        public string SCO_Reference { get; set; }
        public string SCO_Phone1 { get; set; }
        public string SCO_Phone2 { get; set; }
        public string SCO_FaxNo { get; set; }
        public string SCO_EmailAddress { get; set; }
        public string SCO_EmailAddressSupplierBill { get; set; }
        public string SCO_Username { get; set; }
        public bool SCO_WithholdVAT { get; set; }
        public string SCO_AccountNoBG { get; set; }
        public string SCO_AccountNoPG { get; set; }
        public string SCO_IBAN { get; set; }
        public string SCO_BIC { get; set; }
        public string SCO_VATAccountNo { get; set; }
        public LocalDate? SCO_StartingDate { get; set; }

        public bool SCO_SendMail { get; set; }

        /// <summary>
        /// These nullable decimals are filled only through Util.CheckForNullableDecimal, never by a
        /// direct cast.
        /// </summary>
        public decimal? SCO_EmissionGramPerKM { get; set; }
        public decimal? SCO_FuelConsumption { get; set; }
        public decimal? SCO_EmissionPricingWeightCapacity { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every property at its default; nothing is read until Load or LoadAsSearchResult
        /// is called.
        /// </summary>
        public Subcontractor()
        { }

        /// <summary>
        /// Fills the instance at construction by way of Load, so the same column rules as
        /// LoadAsSearchResult apply.
        /// </summary>
        public Subcontractor(DataRow dr)
        {
            this.Load(dr);
        }
        #endregion

        #region Implemented Interface Members
        #endregion

        #region Methods
        /// <summary>
        /// Reads every column by name, so the row must contain each listed column, including
        /// OFF_Id, SCO_Order, SCO_Code, SCO_Name and SCO_Active for the inherited members. A
        /// missing column makes the DataRow indexer throw ArgumentException and leaves the object
        /// partly filled, since the assignments made before it stay in place.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            // OFF_Id and the SCO_Id key go into the base-class members rather than into SCO_
            // properties.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["SCO_Id"];
            this.SCO_COU_Id = (int)dr["SCO_COU_Id"];
            this.SCO_IPC_Id = Util.CheckForNullInteger(dr["SCO_IPC_Id"]);
            this.SCO_RPA_Id = Util.CheckForNullInteger(dr["SCO_RPA_Id"]);
            this.SCO_RPS_Id = Util.CheckForNullInteger(dr["SCO_RPS_Id"]);
            this.SCO_SII_Id = Util.CheckForNullInteger(dr["SCO_SII_Id"]);
            this.SCO_FEG_Id = Util.CheckForNullInteger(dr["SCO_FEG_Id"]);
            this.SCO_CEG_Id = Util.CheckForNullInteger(dr["SCO_CEG_Id"]);
            this.SCO_IOS_Id = Util.CheckForNullInteger(dr["SCO_IOS_Id"]);
            this.SCO_CUS_Id = Util.CheckForNullInteger(dr["SCO_CUS_Id"]);
            this.SCO_REP_Id_SupplierBill = Util.CheckForNullInteger(dr["SCO_REP_Id_SupplierBill"]);
            this.SCO_CUR_Id = Util.CheckForNullInteger(dr["SCO_CUR_Id"]);
            this.SCO_FUE_Id = Util.CheckForNullInteger(dr["SCO_FUE_Id"]);

            this.SCO_SendsInvoice = (bool)dr["SCO_SendsInvoice"];
            this.SCO_NoFuelExtra = (bool)dr["SCO_NoFuelExtra"];
            this.SCO_NoCurrencyExtra = (bool)dr["SCO_NoCurrencyExtra"];
            this.SCO_CreateAutomaticCostPriceItems = (bool)dr["SCO_CreateAutomaticCostPriceItems"];
            this.SCO_DoNotSendExternalCredit = (bool)dr["SCO_DoNotSendExternalCredit"];
            // SCO_Order, SCO_Code, SCO_Name and SCO_Active likewise fill the inherited Order,
            // Code, Name and IsActive.
            this.Order = (int)dr["SCO_Order"];

            this.SCO_Guid = Util.CheckForNullString(dr["SCO_Guid"]);
            this.Code = (string)dr["SCO_Code"];
            this.SCO_LedgerNumber = (string)dr["SCO_LedgerNumber"];
            this.Name = (string)dr["SCO_Name"];
            this.SCO_ExternalUrl = (string)dr["SCO_ExternalUrl"];
            this.SCO_Descr = (string)dr["SCO_Descr"];
            this.SCO_OrganizationNumber = (string)dr["SCO_OrganizationNumber"];
            this.SCO_VatNumber = (string)dr["SCO_VatNumber"];
            this.SCO_TaxRegistrationEndDate = Util.CheckForNullableLocalDate(dr["SCO_TaxRegistrationEndDate"]);
            this.SCO_BankAccountNumber = (string)dr["SCO_BankAccountNumber"];
            this.SCO_AddrLine1 = (string)dr["SCO_AddrLine1"];
            this.SCO_AddrLine2 = (string)dr["SCO_AddrLine2"];
            this.SCO_AddrLine3 = (string)dr["SCO_AddrLine3"];
            this.SCO_Company = (string)dr["SCO_Company"];
            this.SCO_Street = (string)dr["SCO_Street"];
            this.SCO_StreetNo = (string)dr["SCO_StreetNo"];
            this.SCO_ZipCode = (string)dr["SCO_ZipCode"];
            this.SCO_City = (string)dr["SCO_City"];
            this.SCO_State = (string)dr["SCO_State"];
            this.SCO_Reference = (string)dr["SCO_Reference"];
            this.SCO_Phone1 = (string)dr["SCO_Phone1"];
            this.SCO_Phone2 = (string)dr["SCO_Phone2"];
            this.SCO_FaxNo = (string)dr["SCO_FaxNo"];
            this.SCO_EmailAddress = (string)dr["SCO_EmailAddress"];
            this.SCO_EmailAddressSupplierBill = (string)dr["SCO_EmailAddressSupplierBill"];
            this.SCO_Username = (string)dr["SCO_Username"];
            this.IsActive = (bool)dr["SCO_Active"];
            this.SCO_WithholdVAT = (bool)dr["SCO_WithholdVAT"];
            this.SCO_AccountNoBG = (string)dr["SCO_AccountNoBG"];
            this.SCO_AccountNoPG = (string)dr["SCO_AccountNoPG"];
            this.SCO_IBAN = (string)dr["SCO_IBAN"];
            this.SCO_BIC = (string)dr["SCO_BIC"];
            this.SCO_VATAccountNo = (string)dr["SCO_VATAccountNo"];
            this.SCO_StartingDate = Util.CheckForNullableLocalDate(dr["SCO_StartingDate"]);

            this.SCO_SendMail = (bool)dr["SCO_SendMail"];

            this.SCO_EmissionGramPerKM = Util.CheckForNullableDecimal(dr["SCO_EmissionGramPerKM"]);
            this.SCO_FuelConsumption = Util.CheckForNullableDecimal(dr["SCO_FuelConsumption"]);
            this.SCO_EmissionPricingWeightCapacity = Util.CheckForNullableDecimal(dr["SCO_EmissionPricingWeightCapacity"]);
        }

        /// <summary>
        /// Only delegates to LoadAsSearchResult, so both names load the same full set of columns.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
        #endregion
    }
}
