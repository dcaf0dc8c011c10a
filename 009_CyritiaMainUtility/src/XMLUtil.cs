/*
 * Helpers for XML. Static methods read typed values from XmlNode text and attributes with
 * fallbacks, and format dates and numbers in XML form. Instance methods behind IXMLUtil do LINQ to
 * XML lookups. SoftCompareXml walks two documents in parallel and reports the first difference
 * with its path. RemoveInvalidXMLCharacters strips control characters, using a table built once by
 * the static constructor. Date readers rewrite several compact and time-only inputs into ISO form
 * before XmlConvert parses them.
 */
namespace Cyritia.Main.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Net;
    using System.Xml;
    using System.Xml.Linq;
    using NodaTime;
    using Cyritia.Main.AdjustedTime;
    using Cyritia.Main.Utility.Enums;
    using Cyritia.Main.Utility.Interfaces;

#pragma warning disable S3776

    // Sonarqube: Cognitive Complexity of methods should not be too high

    public class XMLUtil : IXMLUtil
    {
        // Characters on the ranges listed below not allowed in an XML document
        // 0000 -0008
        // 000B-000C included
        // 000E-001F included
        // 007F-0084 included
        // 0086-009F included
        // These characters are not valid within XML, as in not being able to display it within a text editor.
        private static readonly char[] _invalidControlChars;

        /// <summary>
        /// Finding this marker makes RemoveInvalidXMLCharacters HTML-decode the text first, so
        /// encoded control characters are found too.
        /// </summary>
        private static readonly string _htmlEncodedChars;

        public static string GetAttributeValue(XmlNode n, string attribute)
        {
            return GetAttributeValue(n, attribute, string.Empty);
        }

        public static string GetAttributeValue(XmlNode n, string attribute, string defaultValue)
        {
            // XmlNode.Attributes is null for anything but an element, so passing another node kind
            // throws NullReferenceException.
            XmlAttribute? x = n.Attributes![attribute]; // because this doesn't handle namespaces
            return x is null ? defaultValue : x.Value;
        }

        public static string DateStringUTC(DateTime d)
        {
            // Written to whole seconds with no zone suffix, after conversion by
            // Time.CyritiaToUniversalTime.
            return XmlConvert.ToString(Time.CyritiaToUniversalTime(d), "yyyy-MM-ddTHH:mm:ss");
        }

        public static string DateTimeString(DateTime d)
        {
            return XmlConvert.ToString(d, "yyyy-MM-ddTHH:mm:ss");
        }

        public static string DateTimeString(DateTime? d)
        {
            return (d is null) ? string.Empty : DateTimeString(d.Value);
        }

        public static string DateTimeString(LocalDate? d)
        {
            return (d is null) ? string.Empty : DateTimeString(d.Value.ToDateTime());
        }

        public static string DecimalStringOrEmpty(decimal? d)
        {
            return (d is null) ? string.Empty : XmlConvert.ToString(d.Value);
        }

        public static string IntStringOrEmpty(int? i)
        {
            return (i is null) ? string.Empty : XmlConvert.ToString(i.Value);
        }

        public static bool BoolValue(XmlNode n)
        {
            return BoolValue(n, false);
        }

        public static bool BoolValue(XmlNode n, bool defaultValue)
        {
            // Only "TRUE" in any case counts as true. Other non-empty text such as "1" or "yes"
            // gives false, not the default.
            return (n.InnerText is null || n.InnerText == string.Empty) ? defaultValue : n.InnerText.Equals("TRUE", StringComparison.CurrentCultureIgnoreCase);
        }

        public static bool? BoolValueOrNull(XmlNode n)
        {
            return (n.InnerText is null || n.InnerText == string.Empty) ? null : n.InnerText!.Equals("TRUE", StringComparison.CurrentCultureIgnoreCase);
        }

        public static object? DateValue(XmlNode n)
        {
            return DateValue(n, null!);
        }

        public static object? DateValue(XmlNode n, object? defaultValue)
        {
            // The non-empty result is a boxed DateTime. Text that is not an XML date makes
            // XmlConvert throw FormatException.
            return n.InnerText is null || n.InnerText == string.Empty ? defaultValue : XmlConvert.ToDateTime(n.InnerText, XmlDateTimeSerializationMode.Unspecified);
        }

        public static decimal DecimalValue(XmlNode n)
        {
            return DecimalValue(n, decimal.Zero);
        }

        public static decimal DecimalValue(XmlNode n, decimal defaultValue)
        {
            // Commas become dots first, because XmlConvert accepts only a dot as the decimal
            // separator.
            return Util.IsNumericEnUS(n.InnerText!) ? XmlConvert.ToDecimal(n.InnerText.Replace(',', '.')) : defaultValue;
        }

        public static decimal? DecimalValueOrNull(XmlNode n)
        {
            return Util.IsNumericEnUS(n.InnerText!) ? XmlConvert.ToDecimal(n.InnerText.Replace(',', '.')) : null;
        }

        public static int IntegerValue(XmlNode n)
        {
            return IntegerValue(n, 0);
        }

        public static int IntegerValue(XmlNode n, int defaultValue)
        {
            // Math.Round rounds half to even, so "2.5" gives 2 and "3.5" gives 4. A value outside
            // the int range makes the cast throw OverflowException.
            return Util.IsNumericEnUS(n.InnerText!) ? (int)Math.Round(XmlConvert.ToDecimal(n.InnerText.Replace(',', '.'))) : defaultValue;
        }

        public static int? IntegerValueOrNull(XmlNode n)
        {
            return Util.IsNumericEnUS(n.InnerText!) ? (int)Math.Round(XmlConvert.ToDecimal(n.InnerText.Replace(',', '.'))) : null;
        }

        public static DateTime DateTimeValue(XmlNode n)
        {
            string innerText = n.InnerText;
            if (string.IsNullOrEmpty(innerText))
            {
                // Empty text, and any parse failure below, yields the current time as returned by
                // Time.CyritiaToLocalTime rather than an error.
                return Time.CyritiaToLocalTime(Time.UtcNow, false);
            }

            // Returned by an external integration.
            try
            {
                // Remove empty space between date and time
                // Feb 17 2018 11:20 PM
                innerText = innerText.Replace(" ", string.Empty);
                if (innerText.Length > 18) // Includes millis or other unneccessary.
                {
                    // Only dots in the first 18 characters become colons, so a fraction dot
                    // survives. "yyyy-MM-ddTHH.mm.ss.fff" becomes "yyyy-MM-ddTHH:mm:ss.fff".
                    innerText = innerText[..18].Replace(".", ":") + innerText[18..];
                }
                else
                {
                    innerText = innerText[..^0].Replace(".", ":");
                }

                // Time only
                if (innerText.StartsWith('T'))
                {
                    innerText = "1901-01-01" + innerText;
                }

                // Checks that date is starting with a 4 or 2 with dates. Or 12 digit entry.
                if (innerText.Length == 6 || (((innerText.Length == 8) && innerText.Contains('-')) || ((innerText.Length == 12) && !innerText.Contains('-') && !innerText.Contains(':'))))
                {
                    // Examples: "yyMMdd" becomes "20yyMMdd", "yy-MM-dd" becomes "20yy-MM-dd", and
                    // the 12 digits "yyMMddHHmmss" become 14.
                    innerText = "20" + innerText;
                }

                if (!innerText.Contains('-') && innerText.Length >= 8)
                {
                    // Worked trace: "yyyyMMdd HHmmss" loses its space, then gets dashes
                    // ("yyyy-MM-ddHHmmss"), then T at 10, then colons at 13 and 16. The result is
                    // "yyyy-MM-ddTHH:mm:ss".
                    innerText = innerText.Insert(4, "-").Insert(7, "-");
                }

                if (innerText.Length > 10 && !innerText.Contains('T'))
                {
                    innerText = innerText.Insert(10, "T");
                }

                if (!innerText.Contains(':') && innerText.Length >= 17)
                {
                    innerText = innerText.Insert(13, ":").Insert(16, ":");
                }
#pragma warning disable S2201
                return XmlConvert.ToDateTime(innerText, XmlDateTimeSerializationMode.Unspecified);
#pragma warning restore S2201
            }
            catch
            {
                return Time.CyritiaToLocalTime(Time.UtcNow, false);
            }
        }

        public static DateTime? DateTimeValueOptional(XmlNode n)
        {
            string innerText = n.InnerText;
            if (innerText == string.Empty)
            {
                // Unlike DateTimeValue, empty text gives null, and a parse failure also returns
                // null.
                return null;
            }

            // Returned by an external integration.
            try
            {
                // Remove empty space between date and time
                // Feb 17 2018 11:20 PM
                innerText = innerText.Replace(" ", string.Empty);
                innerText = innerText.Length > 18
                    ? innerText[..18].Replace(".", ":") + innerText[18..]
                    : innerText[..innerText.Length].Replace(".", ":"); // .Includes millis or other unneccessary.

                // Time-only input gets a fixed date prefix so it parses as a full date-time.
                if (innerText.StartsWith('T'))
                {
                    innerText = "1900-01-01" + innerText; // Time only
                }

                // Checks that date is starting with a 4 or 2 with dates. Or 12 digit entry.
                if (innerText.Length == 6 || (((innerText.Length == 8) && innerText.Contains('-')) || ((innerText.Length == 12) && !innerText.Contains('-') && !innerText.Contains(':'))))
                {
                    innerText = "20" + innerText;
                }

                if (!innerText.Contains('-') && innerText.Length >= 8)
                {
                    innerText = innerText.Insert(4, "-").Insert(7, "-");
                }

                if (innerText.Length > 10 && !innerText.Contains('T'))
                {
                    innerText = innerText.Insert(10, "T");
                }

                if (!innerText.Contains(':') && innerText.Length >= 17)
                {
                    innerText = innerText.Insert(13, ":").Insert(16, ":");
                }

                return XmlConvert.ToDateTime(innerText, XmlDateTimeSerializationMode.Unspecified);
            }
            catch
            {
                return default;
            }
        }

        public static int AttributeIntegerValue(XmlNode n, string name)
        {
            return AttributeIntegerValue(n, name, 0);
        }

        public static int AttributeIntegerValue(XmlNode n, string name, int defaultValue)
        {
            XmlAttribute? attr = n.Attributes![name];
            // XmlConvert.ToInt32 takes only whole numbers. Text that passes the numeric check but
            // has a fraction, such as "1.5", throws FormatException.
            return attr is null ? defaultValue : Util.IsNumericEnUS(attr.Value!) ? XmlConvert.ToInt32(attr.Value) : defaultValue;
        }

        public static string AttributeStringValue(XmlNode n, string name)
        {
            return AttributeStringValue(n, name, string.Empty);
        }

        public static string AttributeStringValue(XmlNode n, string name, string defaultValue)
        {
            XmlAttribute? attr = n.Attributes![name];
            return attr is null ? defaultValue : attr.Value!;
        }

        public static bool AttributeBoolValue(XmlNode n, string name)
        {
            return AttributeBoolValue(n, name, false);
        }

        public static bool AttributeBoolValue(XmlNode n, string name, bool defaultValue)
        {
            XmlAttribute? attr = n.Attributes![name];
            // XmlConvert.ToBoolean accepts only "true", "false", "1" or "0", trimmed, and throws
            // FormatException on anything else.
            return attr is null ? defaultValue : XmlConvert.ToBoolean(attr.Value!);
        }

        /// <summary>
        /// Wraps every slash in double quotes: a/b becomes a"/"b.
        /// </summary>
        public static string TidyString(string InnerXml) => InnerXml.Replace("/", "\"/\"");

        public XElement Parse(string xml)
        {
            // Returns null for null or empty input despite the non-nullable return type. Malformed
            // XML throws XmlException.
            return string.IsNullOrEmpty(xml) ? null! : XElement.Parse(xml);
        }

        /// <summary>
        /// Follows the first child with each name in turn. The result is null once a step is
        /// missing, and the element itself when path is empty.
        /// </summary>
        public XElement FindElementOrDefault(XElement element, params string[] path)
        {
            XElement local = element;
            foreach (string item in path)
            {
                local = local?.Element(item);
            }

            return local;
        }

        public bool AttributeBoolValue(XElement element, XMLAttributeType attribute, string name, bool defaultValue = false)
        {
            string value = element?.Element(name)?.Attribute(attribute.Name)?.Value;
            // bool.TryParse accepts only "true" or "false", ignoring case, so "1" or a missing
            // child or attribute gives the default.
            return bool.TryParse(value, out bool result) ? result : defaultValue;
        }

        public string AttributeStringValue(XElement element, XMLAttributeType attribute, string name, string defaultValue = "")
        {
            return element?.Element(name)?.Attribute(attribute.Name)?.Value ?? defaultValue;
        }

        public string LoadXmlDocument(string xml)
        {
            XmlDocument xmlDoc = new();
            // Loading and writing back re-serializes the text, so the returned string can differ
            // in layout from the input. Malformed XML throws XmlException.
            xmlDoc.LoadXml(xml);
            return xmlDoc?.OuterXml ?? string.Empty;
        }

        /// <summary>
        /// Soft comparison of XML documents. Node values that are numbers are compared as decimals.
        /// </summary>
        public static (bool Status, string Value1, string Value2, string Path) SoftCompareXml(string expected, string actual, string context)
        {
            // Returns the first difference only: Value1 comes from expected, Value2 from actual,
            // and Path names the spot prefixed by context. Top-level nodes, including any
            // declaration, are paired by position.
            XmlDocument doc1 = new();
            XmlDocument doc2 = new();
            doc1.LoadXml(expected);
            doc2.LoadXml(actual);

            if (doc1.ChildNodes.Count != doc2.ChildNodes.Count)
            {
                return (false, doc1.ChildNodes.Count.ToString(CultureInfo.InvariantCulture), doc2.ChildNodes.Count.ToString(CultureInfo.InvariantCulture), $"{context} Document ChildNodes.Count");
            }

            for (int i = 0; i < doc1.ChildNodes.Count; i++)
            {
                (bool status, string value1, string value2, string path) = CheckNodes(doc1.ChildNodes[i]!, doc2.ChildNodes[i]!, $"//[{i}]/{doc1.ChildNodes[i]!.Name}", context);

                if (!status)
                {
                    return (status, value1, value2, path);
                }
            }

            return (true, string.Empty, string.Empty, string.Empty);
        }

        private static (bool Status, string Value1, string Value2, string Path) CheckNodes(XmlNode n1, XmlNode n2, string path, string context)
        {
            // Checks run in this order: attribute count, attributes pairwise by position, node
            // name, value, child count, then children recursively. The same attributes in a
            // different order therefore count as a difference. Nodes without an attribute
            // collection count as having zero.
            if ((n1.Attributes?.Count ?? 0) != (n2.Attributes?.Count ?? 0))
            {
                return (false, (n1.Attributes?.Count ?? 0).ToString(CultureInfo.InvariantCulture), (n2.Attributes?.Count ?? 0).ToString(CultureInfo.InvariantCulture), $"{context} {path} Attributes.Count");
            }

            for (int i = 0; i < (n1.Attributes?.Count ?? 0); i++)
            {
                if (n1.Attributes![i]!.Name != n2.Attributes![i]!.Name)
                {
                    return (false, n1.Attributes![i]!.Name, n2.Attributes![i]!.Name, $"{context} {path}:Attribute {i} name");
                }
                else if (n1.Attributes[i]!.Value != n2.Attributes[i]!.Value)
                {
                    return (false, n1.Attributes[i]!.Value, n2.Attributes[i]!.Value, $"{context} {path}:Attribute {i} value");
                }
            }

            if (n1.Name != n2.Name)
            {
                return (false, n1.Name, n2.Name, $"{context} {path} node name");
            }

            // Values that both parse as decimals compare numerically, so "1.50" equals "1.5".
            // Elements have a null Value, so their text is compared at their text-node children.
            if (decimal.TryParse(n1.Value, CultureInfo.InvariantCulture, out decimal value1) && decimal.TryParse(n2.Value, CultureInfo.InvariantCulture, out decimal value2))
            {
                if (value1 != value2)
                {
                    return (false, n1.Value, n2.Value, $"{context} {path} node value (decimal comparison)");
                }
            }
            else if (n1.Value != n2.Value)
            {
                return (false, n1.Value, n2.Value, $"{context} {path} node value");
            }

            if (n1.ChildNodes!.Count != n2.ChildNodes!.Count)
            {
                return (false, n1.ChildNodes.Count.ToString(CultureInfo.InvariantCulture), n2.ChildNodes.Count.ToString(CultureInfo.InvariantCulture), $"{context} {path} ChildNodes.Count");
            }

            // Get count of each child name, to be able to add [x] to path if there are more than one child with same name. This is for reference, so it can easier be checked later what caused failure.
            Dictionary<string, int> countOfChildName = new();
            foreach (XmlNode? c in n1.ChildNodes!)
            {
                countOfChildName.TryAdd(c!.Name, 0);
                countOfChildName[c.Name]++;
            }

            Dictionary<string, int> currIndObNode = new();
            for (int i = 0; i < n1.ChildNodes!.Count; i++)
            {
                string childName = n1.ChildNodes[i]!.Name;
                currIndObNode.TryAdd(childName, 0);
                currIndObNode[childName]++;

                string subPath = path + "/" + childName;
                // Indices count from 1 within each name. Two item children become item[1] and
                // item[2], while a name used once gets no index.
                if (countOfChildName[childName] > 1)
                {
                    subPath += $"[{currIndObNode[childName]}]";
                }

                (bool status, string childValue1, string childValue2, string childPath) = CheckNodes(n1.ChildNodes[i]!, n2.ChildNodes[i]!, subPath, context);

                if (!status)
                {
                    return (status, childValue1, childValue2, childPath);
                }
            }

            return (true, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Fills the table from the ranges listed at the field. Tab, line feed, carriage return and
        /// 0x85 are not in it, so they are kept.
        /// </summary>
        static XMLUtil()
        {
            _htmlEncodedChars = "&#x";
            List<char> invalidCharacters = [];

            for (int i = 0; i <= 8; i++)
            {
                invalidCharacters.Add(Convert.ToChar(i));
            }

            for (int i = 11; i <= 12; i++)
            {
                invalidCharacters.Add(Convert.ToChar(i));
            }

            for (int i = 14; i <= 31; i++)
            {
                invalidCharacters.Add(Convert.ToChar(i));
            }

            for (int i = 127; i <= 132; i++)
            {
                invalidCharacters.Add(Convert.ToChar(i));
            }

            for (int i = 134; i <= 159; i++)
            {
                invalidCharacters.Add(Convert.ToChar(i));
            }

            _invalidControlChars = invalidCharacters.ToArray();
        }

        public static string RemoveInvalidXMLCharacters(string value)
        {
            // Whitespace-only input also becomes an empty string.
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            string? tmpValue = null;
            bool htmlEncodedDetected = value.Contains(_htmlEncodedChars);

            if (htmlEncodedDetected)
            {
                tmpValue = WebUtility.HtmlDecode(value);
            }

            string newValue = tmpValue ?? value;

            bool containsInvalidCharacters = newValue.IndexOfAny(_invalidControlChars) >= 0;
            // When nothing invalid is found, the original text is returned, still HTML-encoded if
            // it was. When characters are removed, the decoded text is returned, so its other
            // entities come back decoded too.
            if (!containsInvalidCharacters)
            {
                return value;
            }

            // Each pass removes one occurrence and searches again from the start, until no copy of
            // that character is left.
            foreach (char invalidChr in _invalidControlChars)
            {
                int pos;
                do
                {
                    pos = newValue.IndexOf(invalidChr);
                    if (pos != -1)
                    {
                        newValue = newValue.Remove(pos, 1);
                    }
                }
                while (pos >= 0);
            }

            return newValue;
        }
    }
#pragma warning restore S3776
}
