using System;

namespace Cyritia.Main.Model;

/// <summary>
/// Marks a property that ModelBase.GetChanges leaves out. Named without the Attribute suffix
/// because GetChanges looks it up as typeof(IgnoreChanges).
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class IgnoreChanges : Attribute
{
}
