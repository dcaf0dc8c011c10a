using System;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Exception type for a price item built through a constructor that is not meant to be called.
    /// </summary>
    public class CyritiaAddPriceItemWrongConstructorCallException : Exception
    {
        /// <summary>
        /// Initialize a new instance of CyritiaAddPriceItemWrongConstructorCallException
        /// </summary>
        /// <param name="message">Message for exception</param>
        public CyritiaAddPriceItemWrongConstructorCallException(string message) : base(message) { }
    }
}
