/*
 * Static helpers that raise a property-changed notification while swallowing anything a handler
 * throws, convert between nullable ints and MAUI or System.Drawing colors, and fetch a
 * TerminologyProvider caption for an OFF_Id and tag.
 */
using Microsoft.Maui.Graphics;
using System.ComponentModel;
using System.Drawing;

namespace Cyritia.Main.Common.ClientUtil;

public class ClientUtil
{
    public static void HandleOnPropertyChanged(object sender, PropertyChangedEventHandler? handler, string propertyName)
    {
        try
        {
            if (handler != null)
            {
                handler.Invoke(sender, new PropertyChangedEventArgs(propertyName));
            }
        }
        catch (System.Threading.ThreadAbortException)
        {
            //do not trace it
        }
        catch
        {
        }
    }


    public static Microsoft.Maui.Graphics.Color GetWPFColor(int? color)
    {
        // A null value maps to Transparent rather than to black.
        return color == null ? Microsoft.Maui.Graphics.Colors.Transparent : Microsoft.Maui.Graphics.Color.FromInt((int)color);
    }

    public static int GetIntFromWpfColor(Microsoft.Maui.Graphics.Color color)
    {
        return color.ToInt();
    }

    public static int GetIntFromWpfColor(System.Drawing.Color color)
    {
        // Packs the bytes in ARGB order, e.g. A=255, R=1, G=2, B=3 gives 0xFF010203, which is
        // negative as an int whenever A is 128 or more.
        return (color.A << 24) | (color.R << 16) | (color.G << 8) | (color.B);
    }

    public static string GetOfficeNameAndVersion(int OFF_Id, string tag)
    {
        return TerminologyProvider.GetCaption(OFF_Id, tag);
    }

}
