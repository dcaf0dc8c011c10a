/*
 * Holds the format elements of one row and derives two things from them: the visible subset and
 * the summed width of visible absolute elements.
 */
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Common.CacheItems.Data;

public class AddressFormatElementRow
{
    public List<AddressFormatElement> Elements { get; private set; }

    public AddressFormatElementRow()
    {
        Elements = [];
    }

    private static bool IsElementVisible(AddressFormatElement elem)
    {
        return elem.ASE_Visible;
    }

    public List<AddressFormatElement> VisibleElements
    {
        get
        {
            return Elements.FindAll(IsElementVisible);
        }
    }

    /// <summary>
    /// Counts only elements flagged both AFE_Absolute and ASE_Visible. For example, visible
    /// absolute widths 10 and 20 plus a hidden absolute 5 give 30.
    /// </summary>
    public int AbsoluteElementWidth
    {
        get
        {
            int widthOfAbsoluteElems = 0;
            foreach (var fe in Elements)
            {
                if (fe.AFE_Absolute && fe.ASE_Visible)
                {
                    widthOfAbsoluteElems += fe.AFE_Width;
                }
            }
            return widthOfAbsoluteElems;
        }
    }
}
