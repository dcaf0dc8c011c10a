/*
 * Value-type key that pairs an office id with an item id and compares by value. Two keys are equal
 * only when both ids match. The hash XORs the two ints, so Key(3,5) hashes to 3^5 = 6, the same as
 * Key(5,3), which equality still tells apart.
 */
using System;

namespace Cyritia.Main.Order.ReportData
{
    public readonly struct Key : IEquatable<Key>
    {
        private readonly int OFF_Id;
        private readonly int XXX_Id;

        public Key(int OFF_Id, int XXX_Id)
        {
            this.OFF_Id = OFF_Id;
            this.XXX_Id = XXX_Id;
        }

        public override int GetHashCode()
        {
            return OFF_Id.GetHashCode() ^
                XXX_Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj is Key)
            {
                var other = (Key)obj;
                return Equals(other);
            }

            return false;
        }

        public bool Equals(Key other)
        {
            return this == other;
        }

        /// <summary>
        /// True only for Key(0,0), which is also the struct's default value.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return (OFF_Id == 0 && XXX_Id == 0);
            }
        }

        public static bool operator ==(Key x, Key y)
        {
            return x.XXX_Id == y.XXX_Id &&
                x.OFF_Id == y.OFF_Id;
        }

        public static bool operator !=(Key x, Key y)
        {
            return !(x == y);
        }

    }
}
