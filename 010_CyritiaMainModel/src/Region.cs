/*
 * Holds one region row: identity, contact, banking and invoice address texts, image ids and
 * optional service-time values, with an active flag stored in the inherited IsActive. The
 * constructor fills every string property with an empty string and marks the region active.
 * Callers then use either LoadAsSearchResult to read the four list columns or Load to read the
 * whole row. Load runs LoadAsSearchResult first, so a full row must also carry OFF_Id, REG_Id,
 * REG_Name and REG_Active. AccountingRules is not set by anything in this class.
 */
namespace Cyritia.Main.Model;

using System;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.AdjustedTime;


public class Region : ModelBase
{
    #region Properties

    public int REG_Id { get; set; }
    public int REG_COU_Id_Invoice { get; set; }
    public string? REG_Name { get; set; }
    public string? REG_Code { get; set; }
    public string? REG_Descr { get; set; }
    public string? REG_NameInv { get; set; }
    public string? REG_OrgNo { get; set; }
    public string? REG_BoardLocation { get; set; }
    public string? REG_EmailAddress { get; set; }
    public string? REG_PhoneNo { get; set; }
    public string? REG_FaxNo { get; set; }
    public string? REG_AccountNoBG { get; set; }
    public string? REG_AccountNoPG { get; set; }
    public string? REG_VATNumber { get; set; }
    public string? REG_OVTNumber { get; set; }
    public string? REG_IBAN { get; set; }
    public string? REG_BIC { get; set; }
    public string? REG_AddrLine1Inv { get; set; }
    public string? REG_AddrLine2Inv { get; set; }
    public string? REG_AddrLine3Inv { get; set; }
    public string? REG_CompanyInv { get; set; }
    public string? REG_StreetInv { get; set; }
    public string? REG_StreetNoInv { get; set; }
    public string? REG_CityInv { get; set; }
    public string? REG_ZipCodeInv { get; set; }
    public string? REG_RemarkTimeInv { get; set; }
    public string? REG_InvText { get; set; }
    public string? REG_InvoiceReference { get; set; }
    public string? REG_ContactPhoneInv { get; set; }
    public string? REG_ContactFaxInv { get; set; }
    public string? REG_ContactEmailInv { get; set; }
    public string? REG_ContactUrlInv { get; set; }
    public string? REG_BankDetailsInv { get; set; }
    public string? REG_OfficeDetailsInv { get; set; }
    /// <summary>
    /// Nullable, so a DBNull in the row can stay null after Load, unlike the integer ids, which are
    /// read through CheckForNullInteger into plain int.
    /// </summary>
    public int? REG_ServiceTimeFirstStopSeconds { get; set; }
    public int? REG_ServiceTimeAdditionalStopSeconds { get; set; }
    public int REG_IMG_Id_Small { get; set; }
    public int REG_IMG_Id_Large { get; set; }
    /// <summary>
    /// REG_Active has no storage of its own; reading or writing it goes straight to IsActive from
    /// ModelBase, so the two always agree.
    /// </summary>
    public bool REG_Active
    {
        get
        {
            return IsActive;
        }
        set
        {
            IsActive = value;
        }
    }

    // Other properties
    public AccountingRuleGroup? AccountingRules { get; set; }

    #endregion

    #region Constructor

    /// <summary>
    /// Setting every string to empty means a region that is built but never loaded has no null
    /// texts, even though the properties are declared nullable.
    /// </summary>
    public Region()
    {
        REG_Name = String.Empty;
        REG_Code = String.Empty;
        REG_Descr = String.Empty;
        REG_NameInv = String.Empty;
        REG_OrgNo = String.Empty;
        REG_BoardLocation = String.Empty;
        REG_EmailAddress = String.Empty;
        REG_PhoneNo = String.Empty;
        REG_FaxNo = String.Empty;
        REG_AccountNoBG = String.Empty;
        REG_AccountNoPG = String.Empty;
        REG_VATNumber = String.Empty;
        REG_OVTNumber = String.Empty;
        REG_IBAN = String.Empty;
        REG_BIC = String.Empty;
        REG_AddrLine1Inv = String.Empty;
        REG_AddrLine2Inv = String.Empty;
        REG_AddrLine3Inv = String.Empty;
        REG_CompanyInv = String.Empty;
        REG_StreetInv = String.Empty;
        REG_StreetNoInv = String.Empty;
        REG_CityInv = String.Empty;
        REG_ZipCodeInv = String.Empty;
        REG_RemarkTimeInv = String.Empty;
        REG_InvText = String.Empty;
        REG_InvoiceReference = String.Empty;
        REG_ContactPhoneInv = String.Empty;
        REG_ContactFaxInv = String.Empty;
        REG_ContactEmailInv = String.Empty;
        REG_ContactUrlInv = String.Empty;
        REG_BankDetailsInv = String.Empty;
        REG_OfficeDetailsInv = String.Empty;

        // Both lines write the same IsActive state, since REG_Active forwards to it; the region
        // starts out active.
        IsActive = true;
        REG_Active = true;
    }

    #endregion

    #region Load methods

    /// <summary>
    /// Reads only the columns a search list needs. Each value is a direct cast, so a DBNull in any
    /// of these four columns throws InvalidCastException, and a missing column throws
    /// ArgumentException from the DataRow indexer.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {  
        OFF_Id = (int)dr["OFF_Id"];
        REG_Id = (int)dr["REG_Id"];
        REG_Name = (String)dr["REG_Name"];
        REG_Active = (bool)dr["REG_Active"];
    }

    // Summary:
    //     Loads information into an existing region object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        // Must stay first, because the search-result columns are read only through this call and
        // the lines below fill just the remaining properties.
        LoadAsSearchResult(dr);
        REG_NameInv = (String)dr["REG_NameInv"];
        // The three ids go through CheckForNullInteger instead of a cast, so these columns may
        // hold DBNull; the plain string casts below throw on DBNull.
        REG_COU_Id_Invoice = dr["REG_COU_Id_Invoice"].CheckForNullInteger();
        REG_IMG_Id_Small = dr["REG_IMG_Id_Small"].CheckForNullInteger();
        REG_IMG_Id_Large = dr["REG_IMG_Id_Large"].CheckForNullInteger();
        REG_Code = (String)dr["REG_Code"];
        REG_Descr = (String)dr["REG_Descr"];
        REG_OrgNo = (String)dr["REG_OrgNo"];
        REG_BoardLocation = (String)dr["REG_BoardLocation"];
        REG_EmailAddress = (String)dr["REG_EmailAddress"];
        REG_PhoneNo = (String)dr["REG_PhoneNo"];
        REG_FaxNo = (String)dr["REG_FaxNo"];
        REG_AccountNoBG = (String)dr["REG_AccountNoBG"];
        REG_AccountNoPG = (String)dr["REG_AccountNoPG"];
        REG_VATNumber = (String)dr["REG_VATNumber"];
        REG_OVTNumber = (String)dr["REG_OVTNumber"];
        REG_IBAN = (String)dr["REG_IBAN"];
        REG_BIC = (String)dr["REG_BIC"];
        REG_AddrLine1Inv = (String)dr["REG_AddrLine1Inv"];
        REG_AddrLine2Inv = (String)dr["REG_AddrLine2Inv"];
        REG_AddrLine3Inv = (String)dr["REG_AddrLine3Inv"];
        REG_CompanyInv = (String)dr["REG_CompanyInv"];
        REG_StreetInv = (String)dr["REG_StreetInv"];
        REG_StreetNoInv = (String)dr["REG_StreetNoInv"];
        REG_CityInv = (String)dr["REG_CityInv"];
        REG_ZipCodeInv = (String)dr["REG_ZipCodeInv"];
        REG_RemarkTimeInv = (String)dr["REG_RemarkTimeInv"];
        REG_InvText = (String)dr["REG_InvText"];
        REG_InvoiceReference = (String)dr["REG_InvoiceReference"];
        REG_ContactPhoneInv = (String)dr["REG_ContactPhoneInv"];
        REG_ContactFaxInv = (String)dr["REG_ContactFaxInv"];
        REG_ContactEmailInv = (String)dr["REG_ContactEmailInv"];
        REG_ContactUrlInv = (String)dr["REG_ContactUrlInv"];
        REG_BankDetailsInv = (String)dr["REG_BankDetailsInv"];
        REG_OfficeDetailsInv = (String)dr["REG_OfficeDetailsInv"];
        // Read with CheckForNullableInteger so the value can remain null, matching the int? type
        // of the property.
        REG_ServiceTimeFirstStopSeconds = dr["REG_ServiceTimeFirstStopSeconds"].CheckForNullableInteger();
        REG_ServiceTimeAdditionalStopSeconds = dr["REG_ServiceTimeAdditionalStopSeconds"].CheckForNullableInteger();
    }

    #endregion
}
