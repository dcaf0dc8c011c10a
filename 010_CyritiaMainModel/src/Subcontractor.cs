/*
 * Holds one subcontractor record and fills it from a DataRow in one of two ways.
 * LoadAsSearchResult reads five columns, enough for a result list. Load reads the full set of
 * scalar columns, casting the ones that must be present and passing the rest through Utility.Util
 * helpers. Neither loader fills SCO_Guid, the delivery option list, the attachment list or
 * AccountingRules. SubcontractorDeliveryOption is a small row with three ids, loaded the same way.
 */
using NodaTime;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    //----------------------------------------------------------
    public class Subcontractor : ModelBase
    {
        public int SCO_Id { get; set; }
        public int SCO_COU_Id { get; set; }
        public int SCO_IPC_Id { get; set; }
        public int SCO_RPA_Id { get; set; }
        public int SCO_RPS_Id { get; set; }
        public int SCO_SII_Id { get; set; }
        public int SCO_FEG_Id { get; set; }
        public int SCO_CEG_Id { get; set; }
        public int SCO_IOS_Id { get; set; }
        public int SCO_CUS_Id { get; set; }
        public int SCO_SCS_Id { get; set; }
        public int SCO_REP_Id_SupplierBill { get; set; }
        public int SCO_CUR_Id { get; set; }
        //--------

        public bool SCO_SendsInvoice { get; set; }
        /// <summary>
        /// These five flags and the later boolean fields are filled only by Load; a search-result
        /// instance leaves them false.
        /// </summary>
        public bool SCO_NoFuelExtra { get; set; }
        public bool SCO_NoCurrencyExtra { get; set; }
        public bool SCO_CreateAutomaticCostPriceItems { get; set; }
        public bool SCO_DoNotSendExternalCredit { get; set; }
        //--------
        public Guid? SCO_Guid { get; set; }
        /// <summary>
        /// The constructor starts every string property of this class at string.Empty, so unloaded
        /// strings read as empty, not null.
        /// </summary>
        public string SCO_Code { get; set; }
        public string SCO_LedgerNumber { get; set; }
        public string SCO_Name { get; set; }
        public string SCO_ExternalUrl { get; set; }
        public string SCO_Descr { get; set; }
        public string SCO_OrganizationNumber { get; set; }
        public string SCO_VatNumber { get; set; }
        /// <summary>
        /// These are NodaTime LocalDate values, filled through CheckForNullableLocalDate, so they
        /// carry a calendar date with no time of day or zone.
        /// </summary>
        public System.Nullable<LocalDate> SCO_TaxRegistrationEndDate { get; set; }
        public string SCO_BankAccountNumber { get; set; }

        public string SCO_AccountNoBG { get; set; }

        public string SCO_AccountNoPG { get; set; }

        public string SCO_IBAN { get; set; }
        public string SCO_BIC { get; set; }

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
        /// <summary>
        /// Has no storage of its own: it reads and writes IsActive, which comes from ModelBase, so
        /// setting either one changes both.
        /// </summary>
        public bool SCO_Active { get { return IsActive; } set { IsActive = value; } }
        public bool SCO_WithholdVAT { get; set; }
        public string SCO_VATAccountNo { get; set; }
        public System.Nullable<LocalDate> SCO_StartingDate { get; set; }
        public bool SCO_SendMail { get; set; }
        public bool SCO_AttachFreightBill { get; set; }
        /// <summary>
        /// The three decimals are nullable and filled through CheckForNullableDecimal.
        /// </summary>
        public System.Nullable<decimal> SCO_EmissionGramPerKM { get; set; }

        public System.Nullable<decimal> SCO_FuelConsumption { get; set; }
        public System.Nullable<decimal> SCO_EmissionPricingWeightCapacity { get; set; }
        public int SCO_FUE_Id { get; set; }
        public List<SubcontractorDeliveryOption> SubcontractorDeliveryOptions { get; set; }

        public List<RegisterAttachment> RegisterAttachments { get; set; }
        /// <summary>
        /// Neither the constructor nor either loader assigns AccountingRules, so it keeps its
        /// default until some caller sets it.
        /// </summary>
        public AccountingRuleGroup AccountingRules { get; set; }

        //-----------------------------------
        public Subcontractor()
        {
            // Sets empty defaults before any loader runs. A LoadAsSearchResult-only instance still
            // returns empty strings for the address, bank and contact fields.
            SCO_Code = string.Empty;
            SCO_LedgerNumber = string.Empty;
            SCO_Name = string.Empty;
            SCO_ExternalUrl = string.Empty;
            SCO_Descr = string.Empty;
            SCO_OrganizationNumber = string.Empty;
            SCO_VatNumber = string.Empty;
            SCO_BankAccountNumber = string.Empty;
            SCO_AccountNoBG = string.Empty;
            SCO_AccountNoPG = string.Empty;
            SCO_IBAN = string.Empty;
            SCO_BIC = string.Empty;
            SCO_AddrLine1 = string.Empty;
            SCO_AddrLine2 = string.Empty;
            SCO_AddrLine3 = string.Empty;
            SCO_Company = string.Empty;
            SCO_Street = string.Empty;
            SCO_StreetNo = string.Empty;
            SCO_ZipCode = string.Empty;
            SCO_City = string.Empty;
            SCO_State = string.Empty;
            SCO_Reference = string.Empty;
            SCO_Phone1 = string.Empty;
            SCO_Phone2 = string.Empty;
            SCO_FaxNo = string.Empty;
            SCO_EmailAddress = string.Empty;
            SCO_EmailAddressSupplierBill = string.Empty;
            SCO_Username = string.Empty;
            // Writes through to IsActive, so a new subcontractor counts as active until a row says
            // otherwise.
            SCO_Active = true;
            SCO_WithholdVAT = false;
            SCO_VATAccountNo = string.Empty;

            // Both lists start empty, and neither loader adds to them.
            SubcontractorDeliveryOptions = new List<SubcontractorDeliveryOption>();

            RegisterAttachments = new List<RegisterAttachment>();
        }

        //-----------------------------------
        public void LoadAsSearchResult(DataRow dr)
        {
            // Reads only OFF_Id, SCO_Id, SCO_Name, SCO_Code and SCO_Active, so a search query need
            // not return any other column.
            OFF_Id = (int)dr["OFF_Id"];
            SCO_Id = (int)dr["SCO_Id"];
            // SCO_Name uses ToString() where SCO_Code uses a cast. A DBNull name becomes an empty
            // string, since DBNull.ToString() returns string.Empty, while a DBNull code throws
            // InvalidCastException.
            SCO_Name = dr["SCO_Name"].ToString();
            SCO_Code = (string)dr["SCO_Code"];
            SCO_Active = (bool)dr["SCO_Active"];
        }
        //-----------------------------------
        public void Load(DataRow dr)
        {
            // Does not call LoadAsSearchResult; it reads those five columns again itself, along
            // with the rest.
            OFF_Id = (int)dr["OFF_Id"];
            SCO_Id = (int)dr["SCO_Id"];
            // SCO_COU_Id is the only foreign id here that is cast directly, so its column must
            // hold an int. The ids below go through CheckForNullInteger.
            SCO_COU_Id = (int)dr["SCO_COU_Id"];
            SCO_IPC_Id = Utility.Util.CheckForNullInteger(dr["SCO_IPC_Id"]);
            SCO_RPA_Id = Utility.Util.CheckForNullInteger(dr["SCO_RPA_Id"]);
            SCO_RPS_Id = Utility.Util.CheckForNullInteger(dr["SCO_RPS_Id"]);
            SCO_SII_Id = Utility.Util.CheckForNullInteger(dr["SCO_SII_Id"]);
            SCO_FEG_Id = Utility.Util.CheckForNullInteger(dr["SCO_FEG_Id"]);
            SCO_CEG_Id = Utility.Util.CheckForNullInteger(dr["SCO_CEG_Id"]);
            SCO_IOS_Id = Utility.Util.CheckForNullInteger(dr["SCO_IOS_Id"]);
            SCO_CUS_Id = Utility.Util.CheckForNullInteger(dr["SCO_CUS_Id"]);
            SCO_SCS_Id = Utility.Util.CheckForNullInteger(dr["SCO_SCS_Id"]);
            SCO_REP_Id_SupplierBill = Utility.Util.CheckForNullInteger(dr["SCO_REP_Id_SupplierBill"]);
            SCO_CUR_Id = Utility.Util.CheckForNullInteger(dr["SCO_CUR_Id"]);
            SCO_FUE_Id = Utility.Util.CheckForNullInteger(dr["SCO_FUE_Id"]);
            
            SCO_SendsInvoice = (bool)dr["SCO_SendsInvoice"];
            SCO_NoFuelExtra = (bool)dr["SCO_NoFuelExtra"];
            SCO_NoCurrencyExtra = (bool)dr["SCO_NoCurrencyExtra"];
            SCO_CreateAutomaticCostPriceItems = (bool)dr["SCO_CreateAutomaticCostPriceItems"];
            SCO_DoNotSendExternalCredit = (bool)dr["SCO_DoNotSendExternalCredit"];
           
            // Unlike LoadAsSearchResult, Load casts SCO_Name with (string). A row with a DBNull
            // name loads as a search result but throws here.
            SCO_Code = (string)dr["SCO_Code"];
            SCO_LedgerNumber = (string)dr["SCO_LedgerNumber"];
            SCO_Name = (string)dr["SCO_Name"];
            SCO_ExternalUrl = (string)dr["SCO_ExternalUrl"];
            SCO_Descr = (string)dr["SCO_Descr"];
            SCO_OrganizationNumber = (string)dr["SCO_OrganizationNumber"];
            SCO_VatNumber = (string)dr["SCO_VatNumber"];
            // Both the tax registration end date and SCO_StartingDate go through the same helper,
            // so either may come from a DBNull column.
            SCO_TaxRegistrationEndDate = Utility.Util.CheckForNullableLocalDate(
                dr["SCO_TaxRegistrationEndDate"]);
            SCO_BankAccountNumber = (string)dr["SCO_BankAccountNumber"];
            SCO_AccountNoBG = (string)dr["SCO_AccountNoBG"];
            SCO_AccountNoPG = (string)dr["SCO_AccountNoPG"];
            SCO_IBAN = (string)dr["SCO_IBAN"];
            SCO_BIC = (string)dr["SCO_BIC"];
            SCO_AddrLine1 = (string)dr["SCO_AddrLine1"];
            SCO_AddrLine2 = (string)dr["SCO_AddrLine2"];
            SCO_AddrLine3 = (string)dr["SCO_AddrLine3"];
            SCO_Company = (string)dr["SCO_Company"];
            SCO_Street = (string)dr["SCO_Street"];
            SCO_StreetNo = (string)dr["SCO_StreetNo"];
            SCO_ZipCode = (string)dr["SCO_ZipCode"];
            SCO_City = (string)dr["SCO_City"];
            SCO_State = (string)dr["SCO_State"];
            SCO_Reference = (string)dr["SCO_Reference"];
            SCO_Phone1 = (string)dr["SCO_Phone1"];
            SCO_Phone2 = (string)dr["SCO_Phone2"];
            SCO_FaxNo = (string)dr["SCO_FaxNo"];
            SCO_EmailAddress = (string)dr["SCO_EmailAddress"];
            SCO_EmailAddressSupplierBill = (string)dr["SCO_EmailAddressSupplierBill"];
            SCO_Username = (string)dr["SCO_Username"];
            SCO_WithholdVAT = (bool)dr["SCO_WithholdVAT"];
            SCO_VATAccountNo = (string)dr["SCO_VATAccountNo"];
            SCO_StartingDate = Utility.Util.CheckForNullableLocalDate(dr["SCO_StartingDate"]);
            SCO_SendMail = (bool)dr["SCO_SendMail"];
            SCO_AttachFreightBill = (bool)dr["SCO_AttachFreightBill"];
            // These three columns may be DBNull; the helper fills the nullable decimal instead of
            // a cast.
            SCO_EmissionGramPerKM = Utility.Util.CheckForNullableDecimal(dr["SCO_EmissionGramPerKM"]);
            SCO_FuelConsumption = Utility.Util.CheckForNullableDecimal(dr["SCO_FuelConsumption"]);
            SCO_EmissionPricingWeightCapacity = Utility.Util.CheckForNullableDecimal(dr["SCO_EmissionPricingWeightCapacity"]);
            
            // Set last, through IsActive, after all other columns have been read.
            SCO_Active = (bool)dr["SCO_Active"];
        }
    }

    //-----------------------------------
    public class SubcontractorDeliveryOption : ModelBase
    {
        /// <summary>
        /// Has no constructor, so the three ids start at 0 and OFF_Id keeps the ModelBase default
        /// until Load runs.
        /// </summary>
        public int SDO_Id { get; set; }
        public int SDO_DEO_Id { get; set; }
        public int SDO_SCO_Id { get; set; }
        //-----------------------------------
        public void Load(DataRow dr)
        {
            // OFF_Id is the only direct cast in this class. All three SDO_ ids, including SDO_Id
            // itself, go through CheckForNullInteger.
            OFF_Id = (int)dr["OFF_Id"];
            SDO_Id = Utility.Util.CheckForNullInteger(dr["SDO_Id"]);
            SDO_DEO_Id = Utility.Util.CheckForNullInteger(dr["SDO_DEO_Id"]);
            SDO_SCO_Id = Utility.Util.CheckForNullInteger(dr["SDO_SCO_Id"]);
        }
    }
}
