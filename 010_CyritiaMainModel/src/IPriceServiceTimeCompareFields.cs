using NodaTime;

namespace Cyritia.Main.Model;

/// <summary>
/// The fields a service-time rule exposes for comparison. PriceServiceTime implements it, so two
/// rules can be compared through this interface without depending on the concrete class. The
/// other fields are declared in IPriceServiceTimeCompareFields.MatchFields.cs.
/// </summary>
public partial interface IPriceServiceTimeCompareFields
{
    int    PSM_PST_Id                   { get; set; }
}
