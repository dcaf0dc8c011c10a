/*
 * Reads a bar code element's settings from XML and, during layout, adds one bar code report item
 * to the item list. The constructor that takes a node parses it straight away. Each
 * CreateReportItems overload first lets the base class create its items at the original offset,
 * then adjusts the offset and calls CreateReportItemBarCode. That method builds the bar code text
 * from the comma-separated parts of the name. Each part is a quoted literal, a lone quote, or a
 * member name looked up on the data object or in the block summary dictionary. Numeric values
 * found this way are also recorded in the item list's value tables.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class BarCode : LocationItem
    {
        /// <summary>
        /// Creates the bar code item in CreateReportItemBarCode, using the report's OFF_Id.
        /// </summary>
        protected readonly IReportItemBarCodeFactory _reportItemBarCodeFactory;

        private int _rotation;
        private bool _showText;
        private bool _excludeUri;
        private string _symbology;
        private string _GS1code;

        private string _internetBaseUri;

        private string _internetDirectoryUri;

        public BarCode(IReportItemBarCodeFactory reportItemBarCodeFactory,
            Report report) : base(report)
        {
            _reportItemBarCodeFactory = reportItemBarCodeFactory;
        }

        public BarCode(IReportItemBarCodeFactory reportItemBarCodeFactory,
            Report report,
            Base parseParent, XmlNode n) : this(reportItemBarCodeFactory,
            report)
        {
            _reportItemBarCodeFactory = reportItemBarCodeFactory;
            ParseXML(parseParent, n);
        }

        /// <summary>
        /// Defaults when a value is absent: rotation 0, text shown, URI not excluded, and empty
        /// strings for the symbology, GS1 code and both internet URIs.
        /// </summary>
        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);
            _rotation = GetNodeValueOrDefault(n, "rotation", 0);
            _showText = GetNodeValueOrDefault(n, "showtext", true);
            _excludeUri = GetNodeValueOrDefault(n, "excludeuri", false);
            _symbology = GetNodeValueOrDefault(n, "symbology", string.Empty);
            _GS1code = GetNodeValueOrDefault(n, "GS1code", string.Empty);
            _internetBaseUri = GetNodeValueOrDefault(n, "internetbaseuri", string.Empty);
            _internetDirectoryUri = GetNodeValueOrDefault(n, "internetdirectoryuri", string.Empty);
            return true;
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = new SizeF();
            size = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
            // The base call gets the original offset; only the bar code item is placed at the
            // adjusted one.
            offset = AdjustOffset(offset);
            // This overload passes an empty string as the data object, so parts prefixed
            // "BlockSummary." still resolve from the dictionary.
            return MaximumSize(size, CreateReportItemBarCode(offset, itemList, "", blockSummaryKeyValues));
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = new SizeF();
            size = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateReportItemBarCode(offset, itemList, obj, blockSummaryKeyValues));
        }

        private SizeF CreateReportItemBarCode(PointF location, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            string[] s = null;
            string cb = null;
            string ct = null;
            string lastItem = null;
            object CurrentObject = null;
            string prepend = "";
            string append = "";
            int counter = 0;

            // A blank name produces no item and takes up no space.
            if (_name.Trim() == "")
            {
                return new SizeF(0, 0);
            }

            string[] sa = SplitStringByCommaDelimiter(_condition);
            // With fewer than two condition parts, the whole element is checked once here. With
            // more, each name part is checked by its index inside the loop, and a failing part
            // adds no text.
            if (sa.Length < 2)
            {
                //Check condition at string.format
                if (!CheckCondition(obj))
                {
                    return new SizeF(0, 0);
                }
            }

            ct = "";
            s = SplitStringByCommaDelimiter(_name);

            for (int i = 0; i < s.Length; i++)
            {
                cb = s[i];
                string tr = "";
                // A lone quote adds a comma unless the previous part was also a lone quote. For
                // example, the parts A, ', ' give "A,", because the second quote falls through
                // every branch with empty text.
                if (cb == "'" && lastItem != "'")
                {
                    tr = ",";
                }
                else if (cb.StartsWith('\'') && cb != "'")
                {
                    // The first and last characters are stripped, so 'ABC' gives ABC.
                    tr = prepend + cb[1..^1] + append;
                }
                else if (cb != "'")
                {
                    CurrentObject = GetValue(obj, cb, blockSummaryKeyValues);
                    if (sa.Length < 2 || CheckCondition(obj, i))
                    {
                        // Only parts whose condition passes add to the value tables, just as only
                        // they add text.
                        UpdateValue(itemList, CurrentObject, cb);
                    }
                    // Concatenating a null value gives an empty string, so an unresolved member
                    // adds no text.
                    tr = prepend + CurrentObject + append;
                    counter++;
                }

                lastItem = cb;

                //Check condition at sub element definition
                //e.g. <name>,"A,B,C"
                if (sa.Length < 2 || CheckCondition(obj, i))
                {
                    ct += tr;
                }
            }

            var item = _reportItemBarCodeFactory.Create(Report.OFF_Id);
            item.Name = ct;
            item.Rotation = _rotation;
            item.ShowText = _showText;
            item.ExcludeUri = _excludeUri;
            item.Location = location;
            item.Size = _size;
            item.DontPrint = _dontPrint;
            item.Symbology = _symbology;
            item.GS1code = _GS1code;

            item.InternetBaseUri = _internetBaseUri;
            item.InternetDirectoryUri = _internetDirectoryUri;

            itemList.Add(item);

            // Returns the configured size, whatever the length of the assembled text.
            return _size;
        }

        /// <summary>
        /// Only decimal, double and int values are converted to double and recorded, under the
        /// part's name, in both the values and the block summary values. Other types, such as long
        /// or string, are left out.
        /// </summary>
        private static void UpdateValue(ReportItemList itemList, object v, string str)
        {
            if (v is decimal || v is double || v is int)
            {
                if (v != System.DBNull.Value) //un_price can be null
                {
                    itemList.Values.Add(str, Convert.ToDouble(v));
                    itemList.BlockSummaryValues.Add(str, Convert.ToDouble(v));
                }
            }
        }

        private static string GetSubstring(object v)
        {
            string str = Util.CheckForNullString(v);

            return "";
        }

        private static string GetValue(object obj, string name)
        {
            object o = ReflectionUtil.GetObjectData(obj, name);
            if (o == null)
            {
                return "";
            }
            return Convert.ToString(o);
        }

        /// <summary>
        /// A name with the prefix "BlockSummary." is read only from the dictionary, under the name
        /// without the prefix; "BlockSummary.Total" reads key "Total". Any other name is read by
        /// reflection first, and only a null result falls back to the dictionary under the full
        /// name. A null dictionary gives null.
        /// </summary>
        private static object GetValue(object obj, string name, Dictionary<string, object> blockSummaryKeyValues)
        {
            object o = null;
            if (name.StartsWith("BlockSummary.", StringComparison.CurrentCultureIgnoreCase))
            {
                var blockSummaryKey = name.Replace("BlockSummary.", "");
                if (blockSummaryKeyValues != null && blockSummaryKeyValues.TryGetValue(blockSummaryKey, out object val))
                {
                    o = val;
                }
            }
            else
            {
                o = ReflectionUtil.GetObjectData(obj, name);

                if (o == null && blockSummaryKeyValues != null && blockSummaryKeyValues.TryGetValue(name, out object val))
                {
                    o = val;
                }
            }

            return o;
        }

        /// <summary>
        /// Finds the type's default member, for example an indexer, then reads the first property
        /// with that name using i as its index. It returns null when the type has no default member
        /// or no property matches.
        /// </summary>
        private static object GetDefaultProperty(object o, int i)
        {
            PropertyInfo[] pia = null;
            MemberInfo[] mia = null;
            string piname = null;

            mia = (o.GetType().GetDefaultMembers());
            if (mia.Length == 0)
            {
                return null;
            }
            else
            {
                piname = (mia[0]).Name;
                pia = (o.GetType().GetProperties());
                foreach (PropertyInfo pi in pia)
                {
                    if (pi.Name == piname)
                    {
                        return pi.GetValue(o, [i]);
                    }
                }
            }
            return null;
        }
    }
}
