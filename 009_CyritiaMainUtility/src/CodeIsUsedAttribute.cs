using System;

namespace Cyritia.Main.Utility
{
    /// <summary>
    /// Marks a class that is used although no code names it (created by reflection or from XAML).
    /// </summary>
    public class CodeIsUsedAttribute : Attribute
    {
    }
}
