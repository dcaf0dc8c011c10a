/*
 * Describes one field of a text report, configured from an XML node's attributes. It is bound
 * either to a DataRow or to any object; ToString renders the field each time it is called. The
 * constructors for a row and for an object both chain to the node constructor, so the attribute
 * values are read before the value, office and currency are bound. Rendering takes one of two
 * paths. A shortlink builds a URL from the base data. Otherwise the field passes its condition
 * check, is formatted, and is truncated to its length. The office and currency ids matter only for
 * the "pricestring" format.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using System;
using System.Data;
using System.Linq;
using System.Xml;

namespace Cyritia.Main.Report
{
    public class TextReportDataItem
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly ICache _cache;

        /// <summary>
        /// A column or member name, or a quoted literal when bound to an object.
        /// </summary>
        private readonly string _name;
        /// <summary>
        /// Defaults to -1; only a positive value truncates the rendered text.
        /// </summary>
        private readonly int _length;
        private readonly string _shortLink;
        private readonly string _format;
        private readonly string _currency;
        private readonly string _office;
        private readonly string _condition;
        private readonly bool _reverseCondition;
        private readonly int _CUR_Id;
        private readonly int _OFF_Id;

        /// <summary>
        /// _data is the bound value of the field; _baseData is the whole row or object, which
        /// conditions and link parameters are read from.
        /// </summary>
        private readonly object _data;
        private readonly object _baseData;

        private static string _defaultApiKey
        {
            get
            {
                return "YOUR_API_KEY";
            }
        }

        /// <summary>
        /// Returns the default only when the attribute is absent; an attribute that is present but
        /// empty gives an empty string.
        /// </summary>
        protected static string GetNodeValueOrDefault(XmlNode n, string name, string DefaultValue)
        {
            if (n.Attributes.GetNamedItem(name) == null)
            {
                return DefaultValue;
            }
            else
            {
                return Convert.ToString(n.Attributes.GetNamedItem(name).Value);
            }
        }

        /// <summary>
        /// Has no fallback for text that is not a number: length="abc" throws FormatException from
        /// Convert.ToInt32.
        /// </summary>
        protected static int GetNodeValueOrDefault(XmlNode n, string Name, int DefaultValue)
        {
            if (n.Attributes.GetNamedItem(Name) == null)
            {
                return DefaultValue;
            }
            else
            {
                return Convert.ToInt32(n.Attributes.GetNamedItem(Name).Value);
            }
        }

        public TextReportDataItem(ICyritiaLogger cyritiaLogger, ICache cache, XmlNode n, DataRow dr) : this(cyritiaLogger, cache, n)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _baseData = dr;
            _CUR_Id = GetCurrency(dr);
            _OFF_Id = GetOffice(dr);
            // A named column must exist. An unknown name throws ArgumentException here, while the
            // currency and office lookups catch, log and fall back to 0. A field without a name,
            // such as a link field, binds no value.
            if (_name != "")
            {
                _data = dr[_name];
            }
        }

        /// <summary>
        /// A quoted name such as 'Total:' binds the literal Total:, without the quotes; any other
        /// name is read from the object by reflection.
        /// </summary>
        public TextReportDataItem(ICyritiaLogger cyritiaLogger, ICache cache, XmlNode n, object data) : this(cyritiaLogger, cache, n)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _baseData = data;

            if (_name.StartsWith('\'') && _name.EndsWith('\''))
            {
                _data = _name.Substring(1, _name.Length - 2);

            }
            else
            {
                _data = ReflectionUtil.GetObjectData(data, _name);
            }

            // Office and currency are looked up only when configured; otherwise they stay 0, which
            // makes ParsePrice use the plain decimal text.
            if (_office != "")
            {
                _OFF_Id = Util.CheckForNullInteger(ReflectionUtil.GetObjectData(data, _office));
            }

            if (_currency != "")
            {
                _CUR_Id = Util.CheckForNullInteger(ReflectionUtil.GetObjectData(data, _currency));
            }
        }

        public TextReportDataItem(ICyritiaLogger cyritiaLogger, ICache cache, XmlNode n)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _name = GetNodeValueOrDefault(n, "name", "");
            _condition = GetNodeValueOrDefault(n, "condition", "");

            // A leading "!" inverts the condition: condition="!Paid" stores "Paid" and sets
            // _reverseCondition.
            if (_condition.StartsWith('!'))
            {
                _condition = _condition.Substring(1);
                _reverseCondition = true;
            }

            _length = GetNodeValueOrDefault(n, "length", -1);
            _format = GetNodeValueOrDefault(n, "format", "");
            _currency = GetNodeValueOrDefault(n, "currency", "");
            _shortLink = GetNodeValueOrDefault(n, "shortlink", "");
            _office = GetNodeValueOrDefault(n, "office", "");
        }

        /// <summary>
        /// A shortlink is checked first and skips the name, data, condition, format and length
        /// checks entirely. A DBNull value is not null, so it passes the null check; without a
        /// format it renders through DBNull's ToString, which is empty.
        /// </summary>
        private string GetFormatedString()
        {
            string result = null;

            if (_shortLink != "")
            {
                result = ParseUrl();

                if (string.IsNullOrEmpty(result))
                {
                    return "";
                }

                // CreateShortLink returns its input unchanged, so the URL is returned as it was
                // built.
                result = CreateShortLink(result);
                return result;
            }

            if (_name == null || _name.Length == 0 || _data == null)
            {
                return "";
            }

            if (_condition != "")
            {
                // Row-bound items look the condition up in the row, others in the whole object.
                object d = GetBaseValue(_condition);
                if (!Parsers.Base.EvaluateCondition(d, _condition, _reverseCondition))
                {
                    return "";
                }
            }

            if (_format.Length > 0)
            {
                result = FormatString(_data, _format);
            }
            else
            {
                result = _data.ToString();
            }

            if (_length > 0)
            {
                // Math.Min keeps shorter text whole: with length 5, "Invoice" gives "Invoi" and
                // "Tax" stays "Tax".
                result = result.Substring(0, Math.Min(result.Length, _length));
            }

            return result;
        }

        private static string CreateShortLink(string result)
        {
            return result;
        }

        private class ShortUrl
        {
            public string kind { get; set; }
            public string id { get; set; }
            public string longUrl { get; set; }
        }

        /// <summary>
        /// The first comma part is the base URL and each later part is a name:value pair. A quoted
        /// value is used literally, with every quote removed. Any other value is read from the base
        /// data, and a null value becomes empty text. The first pair is joined with "?" and the
        /// rest with "&amp;", or all with "&amp;" if the base already has a "?". For example,
        /// "page,id:OrderId,lang:'en'" with OrderId 42 gives "page?id=42&amp;lang=en". A part that
        /// does not split into exactly two pieces at ':' is skipped.
        /// </summary>
        private string ParseUrl()
        {
            var result = "";
            var urls = _shortLink.Split(',');
            if (urls.Length == 0)
            {
                return "";
            }

            result = urls[0];
            foreach (var url in urls.Skip(1))
            {
                var nameValuePair = url.Split(':');
                var name = "";
                var value = "";

                if (nameValuePair.Length == 2)
                {
                    name = nameValuePair[0];
                    value = nameValuePair[1];
                    if (value.StartsWith('\'') && value.EndsWith('\''))
                    {
                        value = value.Replace("'", "");
                    }
                    else
                    {
                        value = GetBaseValue(value)?.ToString();
                    }

                    if (result.Contains('?'))
                    {
                        result += string.Format("&{0}={1}", name, value);
                    }
                    else
                    {
                        result += string.Format("?{0}={1}", name, value);
                    }
                }
            }
            return result;
        }

        private object GetBaseValue(string member)
        {
            // A row is read by column; a condition such as "Amount>=100" names its column before
            // the operator, as the object lookup reads it.
            if (_baseData is DataRow row)
            {
                return row[ReflectionUtil.SplitString(member)[0]];
            }
            return ReflectionUtil.GetObjectData(_baseData, member);
        }

        /// <summary>
        /// Null and DBNull give empty text. NodaTime dates and times become DateTime values so that
        /// standard format strings apply; a LocalTime is placed on DateTime's minimum date using
        /// its tick of day. The numeric types decimal, double and int are formatted as double,
        /// except for "pricestring". Any other type ignores the format.
        /// </summary>
        private string FormatString(object v, string lformat)
        {
            if (v == null || v == System.DBNull.Value)
            {
                return "";
            }
            else if (v is DateTime dt)
            {
                return dt.ToString(lformat);
            }
            else if (v is LocalDate ld)
            {
                return ld.ToDateTimeUnspecified().ToString(lformat);
            }
            else if (v is LocalTime td)
            {
                return new DateTime().AddTicks(td.TickOfDay).ToString(lformat);
            }
            else if (v is LocalDateTime ldt)
            {
                return ldt.ToDateTimeUnspecified().ToString(lformat);
            }
            else if (v is decimal || v is double || v is int)
            {
                if (lformat == "pricestring")
                {
                    return ParsePrice(Convert.ToDecimal(v));
                }
                else
                {
                    return Convert.ToDouble(v).ToString(lformat);
                }
            }
            else
            {
                return Convert.ToString(v);
            }
        }

        /// <summary>
        /// Without both an office and a currency id, the decimal is written with its own ToString.
        /// Otherwise the currency cached for that office formats the price.
        /// </summary>
        private string ParsePrice(decimal p)
        {
            if (_CUR_Id == 0 || _OFF_Id == 0)
            {
                return p.ToString();
            }
            return _cache.Currencies.GetSingle(_OFF_Id, _CUR_Id).GetPriceString(p);
        }

        /// <summary>
        /// A blank currency setting gives 0. A failed column read is logged and also gives 0, so it
        /// never stops the row from binding.
        /// </summary>
        private int GetCurrency(DataRow dr)
        {
            if (_currency == null || _currency.Trim().Length == 0)
            {
                return 0;
            }
            try
            {
                return Util.CheckForNullInteger(dr[_currency]);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return 0;
            }
        }

        /// <summary>
        /// Same rules as GetCurrency, applied to the office column.
        /// </summary>
        private int GetOffice(DataRow dr)
        {
            if (_office == null || _office.Trim().Length == 0)
            {
                return 0;
            }
            try
            {
                return Util.CheckForNullInteger(dr[_office]);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return 0;
            }
        }

        public override string ToString()
        {
            return GetFormatedString();
        }
    }
}
