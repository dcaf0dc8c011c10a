/*
 * Turns a raw text value into a SQL literal according to its value type.
 */
using System;

namespace Cyritia.Main.Update.XMLImport
{
    public class StringUtils
    {
        public static string SqlSafe(string strValue, string strValueType)
        {
            string newValue = null;
            if (strValueType == "string")
            {
                // Quotes the value and doubles embedded apostrophes, so O'Neil becomes 'O''Neil';
                // a null value throws here.
                newValue = "'" + strValue.Replace("'", "''") + "'";
            }
            else if (strValueType == "boolean")
            {
                // Only "true" or "1" in any case give 1, "null" gives NULL, and any other text,
                // including empty, gives 0.
                var thevalue = strValue.ToLower();
                if (thevalue == "null")
                {
                    newValue = "NULL";
                }
                else if ((thevalue == "true") | (thevalue == "1"))
                {
                    newValue = "1";
                }
                else
                {
                    newValue = "0";
                }
            }
            else
            {
                // Any other type is passed verbatim, so numbers, NULL and subselects reach the SQL
                // unquoted.
                newValue = strValue;
            }
            return newValue;
        }
    }
}
