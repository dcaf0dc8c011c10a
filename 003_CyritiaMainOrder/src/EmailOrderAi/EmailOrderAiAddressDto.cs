/*
 * Carries one address extracted from an order e-mail and overlays its non-empty fields onto an
 * existing Address. IsEmpty lets callers tell whether anything was extracted at all, and ApplyTo
 * copies values across without ever clearing a field on the target. The Company setter also fills
 * AddrLine1 when that is still empty, so a company-only address still gets a first address line.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.EmailOrderAi;

public class EmailOrderAiAddressDto
{
    private string _ADR_Company;

    /// <summary>
    /// The copy into ADR_AddrLine1 depends on assignment order: Company "X" then AddrLine1 "Y" ends
    /// with "Y", while AddrLine1 "Y" then Company "X" keeps "Y" and never copies.
    /// </summary>
    public string ADR_Company
    {
        get => this._ADR_Company;
        set
        {
            this._ADR_Company = value;

            if (!string.IsNullOrEmpty(value) && string.IsNullOrEmpty(this.ADR_AddrLine1))
            {
                this.ADR_AddrLine1 = value;
            }
        }
    }
    
    public string ADR_AddrLine1 { get; set; }
    public string ADR_Street { get; set; }
    public string ADR_StreetNo { get; set; }
    public string ADR_ZipCode { get; set; }
    public string ADR_City { get; set; }
    public string ADR_CountryCode { get; set; }
    public string ADR_Phone { get; set; }
    public string ADR_EmailAddress { get; set; }
    public string ADR_Info { get; set; }

    /// <summary>
    /// True only when every field is null or empty; a whitespace-only value counts as present.
    /// </summary>
    public bool IsEmpty =>
        string.IsNullOrEmpty(ADR_Company) &&
        string.IsNullOrEmpty(ADR_AddrLine1) &&
        string.IsNullOrEmpty(ADR_Street) &&
        string.IsNullOrEmpty(ADR_StreetNo) &&
        string.IsNullOrEmpty(ADR_ZipCode) &&
        string.IsNullOrEmpty(ADR_City) &&
        string.IsNullOrEmpty(ADR_CountryCode) &&
        string.IsNullOrEmpty(ADR_Phone) &&
        string.IsNullOrEmpty(ADR_EmailAddress) &&
        string.IsNullOrEmpty(ADR_Info);

    /// <summary>
    /// A null target is ignored, and null or empty fields here leave the matching Address value
    /// untouched rather than blanking it.
    /// </summary>
    public void ApplyTo(Address address)
    {
        if (address == null)
        {
            return;
        }

        // Country must be set first if provided.
        if (!string.IsNullOrEmpty(ADR_CountryCode))
        {
            address.SetCountryFromCodeOrName(ADR_CountryCode);
        }

        // Assigning the Address directly bypasses this DTO's Company-to-AddrLine1 copy; that copy
        // only happened when this DTO's own setter ran.
        if (!string.IsNullOrEmpty(ADR_Company)) address.ADR_Company = ADR_Company;
        if (!string.IsNullOrEmpty(ADR_AddrLine1)) address.ADR_AddrLine1 = ADR_AddrLine1;
        if (!string.IsNullOrEmpty(ADR_Street)) address.ADR_Street = ADR_Street;
        if (!string.IsNullOrEmpty(ADR_StreetNo)) address.ADR_StreetNo = ADR_StreetNo;
        if (!string.IsNullOrEmpty(ADR_ZipCode)) address.ADR_ZipCode = ADR_ZipCode;
        if (!string.IsNullOrEmpty(ADR_City)) address.ADR_City = ADR_City;
        if (!string.IsNullOrEmpty(ADR_Phone)) address.ADR_Phone = ADR_Phone;
        if (!string.IsNullOrEmpty(ADR_EmailAddress)) address.ADR_EmailAddress = ADR_EmailAddress;
        if (!string.IsNullOrEmpty(ADR_Info)) address.ADR_Info = ADR_Info;
    }
}
