/*
 * Normalizes a phone number to international digits without a leading + or 00. It strips
 * whitespace and returns numbers already marked + or 00 with the marker removed. Otherwise it
 * prefixes the default country code, which may itself be written with + or 00, unless per-code
 * rules decide the number already carries it.
 */
using System;
using System.Linq;

namespace Cyritia.Main.Utility
{
    public class ConvertPhoneNumber
    {        
        public static string ConvertPhone(string phone, string defaultPrefix)
        {
            // Remove whitespace
            phone =  new string(phone.Where(c => !char.IsWhiteSpace(c)).ToArray());

            // Returned immediately; defaultPrefix plays no part.
            if (phone.StartsWith('+'))
                return phone.Remove(0,1);

            if (phone.StartsWith("00"))
                return phone.Remove(0,2);

            if (defaultPrefix.StartsWith('+'))
                defaultPrefix = defaultPrefix.Remove(0,1);
            else if (defaultPrefix.StartsWith("00"))
                defaultPrefix = defaultPrefix.Remove(0,2);

            bool firstZeroRemoved = false;
            // For 46 and 358 a leading trunk zero is dropped first: "070 123 45 67" with "46"
            // becomes "701234567", then "46701234567".
            if (defaultPrefix == "46" || defaultPrefix == "358")
            {
                if (phone.StartsWith('0'))
                {
                    phone = phone.Remove(0, 1);
                    firstZeroRemoved = true;
                }
            }

            bool addPrefix = true;
            switch (defaultPrefix)
            {
                case "46":
                    // A number starting 46 whose zero was not removed is taken as already
                    // international and left as is.
                    if (!phone.StartsWith("46") || firstZeroRemoved)
                        addPrefix = true;
                    else
                        addPrefix = false;
                    break;
                case "47":
                    // An 8-digit number starting 47 counts as national: "47123456" becomes
                    // "4747123456".
                    if (!phone.StartsWith("47") || phone.Length == 8)
                        addPrefix = true;
                    else
                        addPrefix = false;
                    break;
                case "45":
                    // Numbers of up to 8 digits always get 45 prepended.
                    if (!phone.StartsWith("45") || phone.Length <= 8)
                        addPrefix = true;
                    else
                        addPrefix = false;
                    break;
                case "358":
                    if (!phone.StartsWith("358") || firstZeroRemoved)
                        addPrefix = true;
                    else
                        addPrefix = false;
                    break;
                case "354":
                    if (!phone.StartsWith("354") || phone.Length <= 7)
                        addPrefix = true;
                    else
                        addPrefix = false;
                    break;
                case "372":
                    // Only a number longer than 8 digits that starts with 372 is left unprefixed.
                    if (phone.StartsWith("372") && phone.Length > 8)
                        addPrefix = false;
                    else
                        addPrefix = true;
                    break;
            }

            // Prefix codes not listed in the switch keep addPrefix true and are always prepended.
            if (addPrefix)
                phone = phone.Insert(0, defaultPrefix);

            if (!phone.StartsWith(defaultPrefix) && phone.Length > 8)
            {
                if (phone.StartsWith("46") || phone.StartsWith("47") || phone.StartsWith("358") || phone.StartsWith("45") || phone.StartsWith("44") || phone.StartsWith("354") || phone.StartsWith("372"))
                    return phone;
                else
                    return phone;
            }

            return phone;
        }
    }
}
