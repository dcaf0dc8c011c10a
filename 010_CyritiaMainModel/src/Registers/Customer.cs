using NodaTime;

using Cyritia.Main.Utility;

#pragma warning disable

namespace Cyritia.Main.Model.Registers;

/// <summary>
/// Klassen för kunder
/// </summary>
public class Customer
{
    public Customer()
    {
    }

    /// <summary>
    /// The values are numbered explicitly from 0 to 6. Keep them fixed if they are stored or
    /// compared as integers.
    /// </summary>
    public enum CustomerNumberResults
    {
        /// <summary>
        /// Alla kontrollerna är godkända, numret kan användas
        /// </summary>
        FreeToUse = 0,

        /// <summary>
        /// Det angivna numret är upptaget
        /// </summary>
        Taken = 1,

        /// <summary>
        /// Det angivna numret är för stort, högsta tillåtna nummer för kundkategorin har ej uppnåtts
        /// </summary>
        TooBig = 2,

        /// <summary>
        /// Det angivna numret är för litet
        /// </summary>
        TooSmall = 3,

        /// <summary>
        /// Numret finns inom förbjudet intervall som reserverats för annan kundtyp
        /// </summary>
        Forbidden = 4,

        /// <summary>
        /// Inmatningen är ej ett nummer
        /// </summary>
        NotNumeric = 5,

        /// <summary>
        /// Kundnumren fyller ej kraven på lika kundnummerlängd
        /// </summary>
        Different = 6
    }
}
