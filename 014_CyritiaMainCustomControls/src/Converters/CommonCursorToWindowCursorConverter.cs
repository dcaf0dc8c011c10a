/*
 * Maps a value of the Cursors enum from Cyritia.Main.Common.Cursor onto the WPF cursor of the same
 * name for use in a binding. Values of any other type pass through unchanged. The conversion runs
 * one way only, since ConvertBack returns null.
 */
using Cyritia.Main.Common.Cursor;
using System;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class CommonCursorToWindowCursorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This type test guards the cast in the switch. It also lets any other value, null
            // included, skip the table and be returned unchanged.
            if (value is Cursors)
            {
                // System.Windows.Input.Cursors is a static class of cursor properties, not an
                // enum, so each case matches by name in this table rather than by numeric value.
                // Adding a member to the common enum needs a matching case here, or it falls to
                // the default.
                switch ((Cursors)value)
                {
                    case Cursors.None:
                        return System.Windows.Input.Cursors.None;
                    case Cursors.ScrollSW:
                        return System.Windows.Input.Cursors.ScrollSW;
                    case Cursors.ScrollNE:
                        return System.Windows.Input.Cursors.ScrollNE;
                    case Cursors.ScrollNW:
                        return System.Windows.Input.Cursors.ScrollNW;
                    case Cursors.ScrollE:
                        return System.Windows.Input.Cursors.ScrollE;
                    case Cursors.ScrollW:
                        return System.Windows.Input.Cursors.ScrollW;
                    case Cursors.ScrollS:
                        return System.Windows.Input.Cursors.ScrollS;
                    case Cursors.ScrollN:
                        return System.Windows.Input.Cursors.ScrollN;
                    case Cursors.ScrollAll:
                        return System.Windows.Input.Cursors.ScrollAll;
                    case Cursors.ScrollWE:
                        return System.Windows.Input.Cursors.ScrollWE;
                    case Cursors.ScrollNS:
                        return System.Windows.Input.Cursors.ScrollNS;
                    case Cursors.Pen:
                        return System.Windows.Input.Cursors.Pen;
                    case Cursors.Hand:
                        return System.Windows.Input.Cursors.Hand;
                    case Cursors.Wait:
                        return System.Windows.Input.Cursors.Wait;
                    case Cursors.UpArrow:
                        return System.Windows.Input.Cursors.UpArrow;
                    case Cursors.SizeWE:
                        return System.Windows.Input.Cursors.SizeWE;
                    case Cursors.SizeNWSE:
                        return System.Windows.Input.Cursors.SizeNWSE;
                    case Cursors.SizeNS:
                        return System.Windows.Input.Cursors.SizeNS;
                    case Cursors.SizeNESW:
                        return System.Windows.Input.Cursors.SizeNESW;
                    case Cursors.SizeAll:
                        return System.Windows.Input.Cursors.SizeAll;
                    case Cursors.IBeam:
                        return System.Windows.Input.Cursors.IBeam;
                    case Cursors.Help:
                        return System.Windows.Input.Cursors.Help;
                    case Cursors.Cross:
                        return System.Windows.Input.Cursors.Cross;
                    case Cursors.Arrow:
                        return System.Windows.Input.Cursors.Arrow;
                    case Cursors.No:
                        return System.Windows.Input.Cursors.No;
                    case Cursors.ScrollSE:
                        return System.Windows.Input.Cursors.ScrollSE;
                    case Cursors.ArrowCD:
                        return System.Windows.Input.Cursors.ArrowCD;
                    // An enum value with no case here, such as a number cast to Cursors that names
                    // no member, shows the standard arrow instead of failing.
                    default:
                        return System.Windows.Input.Cursors.Arrow;
                }
            }

            // Non-Cursors input is returned as is, so a source that already holds a WPF Cursor
            // still works.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A TwoWay binding would write null back to its source, so this converter suits
            // one-way bindings.
            return null;
        }
    }
}
