using System.ComponentModel.DataAnnotations;
using NodaTime;

namespace Cyritia.Main.Api.Model.DataAnnotations;

/// <summary>
/// Marks a LocalDate that a request may leave out: an absent date (null) is valid, as is any
/// LocalDate.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
public class NullableLocalDateAttribute : ValidationAttribute
{
    public override bool IsValid(object? value) => value is null or LocalDate;
}
