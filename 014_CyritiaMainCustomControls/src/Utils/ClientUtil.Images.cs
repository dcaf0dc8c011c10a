// Stands in for the client's icon store, whose art no part holds: every icon is a blank
// (transparent) 16x16 placeholder.
using System.Drawing;
using Cyritia.Main.Common;

namespace Cyritia.Main.CustomControls.Utils
{
    public static partial class ClientUtil
    {
        public static class Images
        {
            public static Image GetImage(ImagePositions position)
            {
                return new Bitmap(16, 16);
            }
        }
    }
}
