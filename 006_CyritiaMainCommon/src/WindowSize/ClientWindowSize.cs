/*
 * Width/height value type that rejects negative values in its two-argument constructor and
 * setters. It also offers a static Empty value, marked by negative infinity, that refuses any
 * change.
 */
using System.Windows;

namespace Cyritia.Main.Common.WindowSize
{
    public struct ClientWindowSize
    {
        public ClientWindowSize(double width, double height)
        {
            // NaN passes this check, because both comparisons are false for it.
            if (width < 0 || height < 0)
            {
                throw new System.ArgumentException
               ("Width And Height Cannot Be Negative");
            }

            _width = width;
            _height = height;
        }

        /// <summary>
        /// Only the width is tested. default(ClientWindowSize) has width 0 and is not empty, while
        /// Empty has negative infinity.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return _width < 0;
            }
        }

        public double Width
        {
            get
            {
                return _width;
            }

            set
            {
                // Empty is checked before the sign, so assigning to a copy of Empty throws
                // InvalidOperationException even for a non-negative value.
                if (IsEmpty)
                {
                    throw new InvalidOperationException
                    ("Cannot Modify Empty Size");
                }

                if (value < 0)
                {
                    throw new ArgumentException
                    ("Width Cannot BeNegative");
                }

                _width = value;
            }
        }

        public double Height
        {
            get
            {
                return _height;
            }

            set
            {
                if (IsEmpty)
                {
                    throw new InvalidOperationException
                    ("Cannot Modify Empty Size");
                }

                if (value < 0)
                {
                    throw new ArgumentException
                    ("Height Cannot Be Negative");
                }

                _height = value;
            }
        }

        /// <summary>
        /// Created once. Reading it returns a copy, so the shared value cannot be changed through
        /// it.
        /// </summary>
        public static ClientWindowSize Empty { get; } = CreateEmptySize();

        private static ClientWindowSize CreateEmptySize()
        {
            ClientWindowSize s = new ClientWindowSize();
            // We can't set these via constructor because this is our
            // very construtor.
            s._width = s._height = double.NegativeInfinity; return s;
        }

        /// <summary>
        /// Internal, so code in the same assembly can write these without the checks.
        /// </summary>
        internal double _width;
        internal double _height;
    }
}
