/*
 * Mirrors an AI-extracted order as nullable fields, with nested start and end addresses and a
 * package list, and merges it into an existing Delivery. ApplyTo copies scalar fields first, then
 * hands each address to EmailOrderAiAddressDto.ApplyTo and finally rebuilds the package list from
 * EmailOrderAiPackageDto items. Absent values never overwrite what the Delivery already holds.
 * IsEmpty and HasAnyPackage both treat null or all-empty nested objects as missing, which lets a
 * caller skip a result that carried no data.
 */
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.EmailOrderAi;

/// <summary>
/// Transfer object representing the JSON schema returned by AI when extracting
/// an order from an e-mail. Maps onto the Cyritia <see cref="Delivery"/> entity.
/// </summary>
public class EmailOrderAiDeliveryDto
{
    /// <summary>
    /// The three IDs count as present only when greater than zero; null, 0 or negative values are
    /// treated as missing both in IsEmpty and in ApplyTo.
    /// </summary>
    public int? DEL_CUS_Id { get; set; }
    public int? DEL_CRE_Id { get; set; }
    public int? DEL_CPR_Id { get; set; }

    public string DEL_GoodsType { get; set; }
    public string DEL_Text { get; set; }
    public string DEL_SenderReference { get; set; }
    public string DEL_ReceiverReference { get; set; }

    public decimal? DEL_Weight { get; set; }
    public int? DEL_Packages { get; set; }
    public decimal? DEL_Volume { get; set; }
    public decimal? DEL_LoadMeter { get; set; }
    public string DEL_SenderInstruction { get; set; }
    public string DEL_FreightBill { get; set; }
    public decimal? DEL_ManualPrice { get; set; }

    public DateTime? EarliestPickupDateTime { get; set; }
    public DateTime? LatestPickupDateTime { get; set; }
    public DateTime? EarliestDeliveryDateTime { get; set; }
    public DateTime? LatestDeliveryDateTime { get; set; }

    public EmailOrderAiAddressDto StartAddress { get; set; }
    public EmailOrderAiAddressDto EndAddress { get; set; }
    public List<EmailOrderAiPackageDto> Packages { get; set; }

    /// <summary>
    /// Null nested addresses count as empty, as do packages that are null or empty, so a DTO
    /// holding only blank sub-objects still reports true.
    /// </summary>
    public bool IsEmpty =>
        (DEL_CUS_Id is null or <= 0) &&
        (DEL_CRE_Id is null or <= 0) &&
        (DEL_CPR_Id is null or <= 0) &&
        string.IsNullOrEmpty(DEL_GoodsType) &&
        string.IsNullOrEmpty(DEL_Text) &&
        string.IsNullOrEmpty(DEL_SenderReference) &&
        string.IsNullOrEmpty(DEL_ReceiverReference) &&
        DEL_Weight == null &&
        DEL_Packages == null &&
        DEL_Volume == null &&
        DEL_LoadMeter == null &&
        string.IsNullOrEmpty(DEL_SenderInstruction) &&
        string.IsNullOrEmpty(DEL_FreightBill) &&
        DEL_ManualPrice == null &&
        EarliestPickupDateTime == null &&
        LatestPickupDateTime == null &&
        EarliestDeliveryDateTime == null &&
        LatestDeliveryDateTime == null &&
        (StartAddress?.IsEmpty ?? true) &&
        (EndAddress?.IsEmpty ?? true) &&
        !HasAnyPackage;

    /// <summary>
    /// Scans for at least one non-null, non-empty package; a null list or one like [null, empty]
    /// yields false.
    /// </summary>
    private bool HasAnyPackage
    {
        get
        {
            if (Packages == null) return false;
            foreach (var pkg in Packages)
            {
                if (pkg != null && !pkg.IsEmpty) return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Copies non-null values from this DTO into an existing Delivery entity (used to overlay AI results).
    /// </summary>
    public void ApplyTo(Delivery delivery)
    {
        // Nothing happens for a null target.
        if (delivery == null) return;

        // Customer / credit / carrier IDs.
        if (DEL_CUS_Id is > 0) delivery.DEL_CUS_Id = DEL_CUS_Id.Value;
        // Unlike the IDs, numeric fields below use HasValue, so an explicit 0 weight or price does
        // overwrite the Delivery.
        if (DEL_CRE_Id is > 0) delivery.DEL_CRE_Id = DEL_CRE_Id.Value;
        if (DEL_CPR_Id is > 0) delivery.DEL_CPR_Id = DEL_CPR_Id.Value;

        if (!string.IsNullOrEmpty(DEL_GoodsType)) delivery.DEL_GoodsType = DEL_GoodsType;
        if (!string.IsNullOrEmpty(DEL_Text)) delivery.DEL_Text = DEL_Text;
        if (!string.IsNullOrEmpty(DEL_SenderReference)) delivery.DEL_SenderReference = DEL_SenderReference;
        if (!string.IsNullOrEmpty(DEL_ReceiverReference)) delivery.DEL_ReceiverReference = DEL_ReceiverReference;

        if (DEL_Weight.HasValue) delivery.DEL_Weight = DEL_Weight.Value;
        if (DEL_Packages.HasValue) delivery.DEL_Packages = DEL_Packages.Value;
        if (DEL_Volume.HasValue) delivery.DEL_Volume = DEL_Volume.Value;
        if (DEL_LoadMeter.HasValue) delivery.DEL_LoadMeter = DEL_LoadMeter.Value;

        if (!string.IsNullOrEmpty(DEL_SenderInstruction)) delivery.DEL_SenderInstruction = DEL_SenderInstruction;
        if (!string.IsNullOrEmpty(DEL_FreightBill)) delivery.DEL_FreightBill = DEL_FreightBill;
        if (DEL_ManualPrice.HasValue) delivery.DEL_ManualPrice = DEL_ManualPrice.Value;

        // Each DateTime is split into a separate NodaTime date and time on the Delivery; both
        // parts are set together, and a null value leaves both untouched.
        if (EarliestPickupDateTime.HasValue)
        {
            delivery.EarliestPickupDate = EarliestPickupDateTime.Value.ToNodaLocalDate();
            delivery.EarliestPickupTime = EarliestPickupDateTime.Value.ToNodaLocalTime();
        }
        if (LatestPickupDateTime.HasValue)
        {
            delivery.LatestPickupDate = LatestPickupDateTime.Value.ToNodaLocalDate();
            delivery.LatestPickupTime = LatestPickupDateTime.Value.ToNodaLocalTime();
        }
        if (EarliestDeliveryDateTime.HasValue)
        {
            delivery.EarliestDeliveryDate = EarliestDeliveryDateTime.Value.ToNodaLocalDate();
            delivery.EarliestDeliveryTime = EarliestDeliveryDateTime.Value.ToNodaLocalTime();
        }
        if (LatestDeliveryDateTime.HasValue)
        {
            delivery.LatestDeliveryDate = LatestDeliveryDateTime.Value.ToNodaLocalDate();
            delivery.LatestDeliveryTime = LatestDeliveryDateTime.Value.ToNodaLocalTime();
        }

        // A null address DTO is skipped, and a null Delivery address is ignored by the address
        // ApplyTo.
        StartAddress?.ApplyTo(delivery.StartAddress);
        EndAddress?.ApplyTo(delivery.EndAddress);

        // Packages are handled last and may replace the whole package collection.
        ApplyPackagesTo(delivery);
    }

    /// <summary>
    /// Replaces any existing packages on the Delivery with the packages parsed from the AI dto.
    /// </summary>
    private void ApplyPackagesTo(Delivery delivery)
    {
        // Without at least one non-empty package the existing Delivery packages are kept, so an
        // empty or missing list never wipes them.
        if (!HasAnyPackage)
        {
            return;
        }

        // Once any usable package exists the old ones are discarded: a list [null, {},
        // {PAC_Weight=5}] clears the Delivery and leaves exactly one new package with weight 5.
        delivery.Packages.Clear();

        foreach (var pkgDto in Packages)
        {
            if (pkgDto == null || pkgDto.IsEmpty)
            {
                continue;
            }

            // Each package comes from the Delivery's own factory so it is bound to this Delivery
            // before being filled.
            var newPackage = delivery.OrderDataPackageFactory.Create(delivery, null);
            delivery.Packages.Add(newPackage, false);
            // Values are applied after the package is in the collection, so the package starts
            // from the factory defaults and only the non-null DTO fields override them.
            pkgDto.ApplyTo(newPackage);
        }
    }
}
