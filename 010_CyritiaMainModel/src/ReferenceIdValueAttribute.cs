using System;

namespace Cyritia.Main.Model;

/// <summary>
/// Marks a server method that hands generated ids back into the caller's object, and a type whose
/// values ProxyTools treats as such ids.
/// </summary>
public class ReferenceIdValueAttribute : Attribute
{
}
