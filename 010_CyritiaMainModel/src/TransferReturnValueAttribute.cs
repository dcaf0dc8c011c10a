using System;

namespace Cyritia.Main.Model;

/// <summary>
/// Marks a property whose value is handed back to the caller after a transfer.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class TransferReturnValueAttribute : Attribute
{
}
