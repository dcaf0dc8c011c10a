/*
 * A string value type that works as an open set of external message kinds, with named instances
 * for the known kinds. Each named property builds a new object on every read, so equality rests on
 * comparing the wrapped text and not on object identity. The operators, `Equals` and `GetHashCode`
 * all compare `Value` with ordinal, case-sensitive string equality. As a result, instances built
 * from equal strings can be used as dictionary keys or compared with `==`.
 */
using System;


namespace Cyritia.Main.Order.Data
{
    public class ExternalMessageType : IEquatable<ExternalMessageType>
    {
        /// <summary>
        /// Each read runs `new`, so two reads of NEW are different objects; `NEW == NEW` is still
        /// true, but only because the operator compares `Value`.
        /// </summary>
        public static ExternalMessageType NEW => new("NEW");
        public static ExternalMessageType UPDATE => new("UPDATE");
        public static ExternalMessageType REVOKE => new("REVOKE");
        public static ExternalMessageType POD => new("POD");    // PLU support
        public static ExternalMessageType STATUS => new("STATUS");
        public static ExternalMessageType PACKAGESCAN => new("PACKAGESCAN");
        public static ExternalMessageType FREIGHTBILLSCAN => new("FREIGHTBILLSCAN"); 
        public static ExternalMessageType ATTACHMENT => new("ATTACHMENT"); 

        // V10.8;
        public static ExternalMessageType INTERNETCONFIRMATION => new("INTERNETCONFIRMATION");
        // Service interface functions
        public static ExternalMessageType PRICEREQUEST => new("PRICEREQUEST");
        public static ExternalMessageType MERGE => new("MERGE");
        public static ExternalMessageType PACKAGEWEIGHTCORRECTION => new("PACKAGEWEIGHTCORRECTION");
        public static ExternalMessageType DAMAGE => new("DAMAGE");
        public static ExternalMessageType PRICEITEM => new("PRICEITEM");
        public static ExternalMessageType CUSTOMER => new("CUSTOMER");
        public static ExternalMessageType UPDATESORTORDER => new("UPDATESORTORDER");
        public static ExternalMessageType RESPONSE => new("RESPONSE");
        public static ExternalMessageType EXTRNALCREDIT => new("EXTRNALCREDIT");
        public static ExternalMessageType PACKAGE => new("PACKAGE");


        /// <summary>
        /// `Value` is the only state, set once in the constructor and read by every comparison,
        /// hash and `ToString`.
        /// </summary>
        public string Value { get; }

        private ExternalMessageType(string value)
        {
            Value = value;
        }

        /// <summary>
        /// When both sides are the same reference, including both null, the result is true. When
        /// exactly one side is null the result is false; otherwise the wrapped strings are
        /// compared. Example: `(ExternalMessageType)"POD" == ExternalMessageType.POD` is true,
        /// although these are two separate objects.
        /// </summary>
        public static bool operator ==(ExternalMessageType a, ExternalMessageType b)
        {
            if (ReferenceEquals(a, b))
                return true;

            if (a is null || b is null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// This mirrors `==` step for step, so the two operators always give opposite answers for
        /// the same pair.
        /// </summary>
        public static bool operator !=(ExternalMessageType a, ExternalMessageType b)
        {
            if (ReferenceEquals(a, b))
                return false;

            if (a is null || b is null)
                return true;

            return !a.Equals(b);
        }

        /// <summary>
        /// Any string converts, including text outside the named set. The comparison is
        /// case-sensitive, so a value built from "pod" is not equal to POD.
        /// </summary>
        public static implicit operator ExternalMessageType(string value)
        {
            return new ExternalMessageType(value);
        }

        /// <summary>
        /// The strings are compared with the string `==` operator, which is ordinal and
        /// case-sensitive.
        /// </summary>
        public bool Equals(ExternalMessageType? other)
        {
            if (other is null)
                return false;

            return this.Value == other.Value;
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as ExternalMessageType);
        }

        /// <summary>
        /// The hash comes from `Value` alone, so equal instances hash alike, as `Equals` requires.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Return the string representation of this object, i.e. just the value its wraps
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Value.ToString();
        }

    }

}
