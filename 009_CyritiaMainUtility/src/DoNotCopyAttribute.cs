using System;

namespace Cyritia.Main.Utility
{
    /// <summary>
    /// Markera en property som inte ska kopieras till ny instans

    /// </summary>
    public class DoNotCopyAttribute :Attribute
    {
    }
}
