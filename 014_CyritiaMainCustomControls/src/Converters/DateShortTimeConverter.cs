/*
 * Shows a DateTime as a short date plus a 24-hour time. It reads typed time text back as today's
 * date at that hour and minute, clamped to a valid time of day, and logs any error.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DateShortTimeConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value is DateTime)
                {
                    // "HH:mm" is a 24-hour clock, so half past two in the afternoon ends in
                    // "14:30".
                    return ((DateTime)value).ToString("d") + " " + ((DateTime)value).ToString("HH:mm");
                }
                return "";
            }
            catch (Exception ex)
            {
                Utility.Util.LogError(ex);
                return "";
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                int hour = 0;
                int minute = 0;
                string str = value as string;
                // A value that is not a string leaves str null, so Trim throws and the catch
                // returns UnsetValue.
                str = str.Trim();

                // Four characters that Util.IsInt accepts are read as hhmm, so "0930" gives hour 9
                // and minute 30.
                if (str.Length == 4 && Util.IsInt(str))
                {
                    hour = Util.IntegerOrZero(str.Substring(0, 2));
                    minute = Util.IntegerOrZero(str.Substring(2, 2));
                }
                else
                {
                    string[] parts = str.Split(new char[] { ':', '-', ' ', '/', '\\', ';', '.', ',', '&' });
                    // A lone part is taken as the hour alone, so "9" gives 09:00.
                    if (parts.Length == 1)
                    {
                        hour = Util.IntegerOrZero(parts[0]);
                        minute = 0;
                    }
                    else if (parts.Length > 3)
                    {
                        // Text carrying a date ahead of the time keeps the time in the last two parts.
                        hour = Util.IntegerOrZero(parts[parts.Length - 2]);
                        minute = Util.IntegerOrZero(parts[parts.Length - 1]);
                    }
                    else if (parts.Length >= 2)
                    {
                        // Two or three parts use the first two, so "9:30" and "9:30:15" both give
                        // 9 and 30, and the seconds are dropped.
                        hour = Util.IntegerOrZero(parts[0]);
                        minute = Util.IntegerOrZero(parts[1]);
                    }
                }
                
                // Clamping keeps the TimeSpan within one day: "2575" reads as 25 and 75 and
                // becomes 23:59.
                hour = Math.Max(0, Math.Min(hour, 23));
                minute = Math.Max(0, Math.Min(minute, 59));

                // The date part comes from Time.Today, not from the value that was bound before
                // the edit.
                DateTime today = Time.Today;
                DateTime result = today.Add(new TimeSpan(hour, minute, 0));

                return result;
            }
            catch (Exception ex)
            {
                Utility.Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
