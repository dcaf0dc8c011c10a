using System;

namespace Cyritia.Main.Utility
{
    /// <summary>
    /// Marks a save method, or a model type, whose generated id is passed back to the caller
    /// (ProxyTools writes it into the model graph).
    /// </summary>
    public class ReferenceIdValueAttribute : Attribute
    {
    }
}
