/*
 * Holds the state and XML helpers that the report parser nodes share: a name, colors, a
 * print-suppression flag and an optional condition, all filled by ParseXML from a node's
 * attributes. Derived nodes override ParseXML and the CreateReportItems or CreateTextItems
 * overloads; ParseReport and ParseText start those on the active page. CreateReport drives a whole
 * template by calling one of these entry points on each top-level item. At output time
 * CheckCondition picks the condition text and resolves the value it names. It then hands that
 * value to EvaluateCondition, which compares it with the text after the operator.
 */
using System.Globalization;
using System.Xml;
using Microsoft.Maui.Graphics;
using NodaTime;
using Cyritia.Drawing;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.Parsers;

#region Base

public abstract class Base(Report report)
{
    protected Report _report = report;
    protected Base? _parent;
    /// <summary>
    /// Set by ParseXML to the node parsed above this one; CreateDontPrint walks this chain, not
    /// Parent.
    /// </summary>
    protected Base? _parseParent;
    protected string? _name;
    protected Color _foreColor = Colors.Transparent;
    protected Color _backColor = Colors.Transparent;
    /// <summary>
    /// _condition holds the text without its leading '!', and _reverseCondition records that the
    /// '!' was there; in this class both are written only by the Condition setter.
    /// </summary>
    protected string? _condition;
    protected bool _reverseCondition;
    protected bool _dontPrint;

    public Report Report { get => _report; set => _report = value; }
    public Base? Parent { get => _parent; set => _parent = value; }
    public Base? ParseParent { get => _parseParent; set => _parseParent = value; }
    public string? Name { get => _name; set => _name = value; }
    public Color ForeColor { get => _foreColor; set => _foreColor = value; }
    public Color BackColor { get => _backColor; set => _backColor = value; }

    /// <summary>
    /// A leading '!' is stripped and inverts every later evaluation, e.g. "!Total&gt;0" stores
    /// "Total&gt;0" with the reverse flag set. A bare "!" leaves an empty condition, which
    /// CheckCondition treats as passing whatever the flag says.
    /// </summary>
    public string? Condition
    {
        get => _condition;
        set
        {
            if (value.StartsWith('!'))
            {
                if (value.Length > 1)
                {
                    _condition = value[1..];
                }
                else
                {
                    _condition = "";
                }
                _reverseCondition = true;
            }
            else
            {
                _condition = value;
                _reverseCondition = false;
            }
        }
    }
    public bool DontPrint { get => _dontPrint; set => _dontPrint = value; }

    /// <summary>
    /// Because ParseXML is virtual, an override in a derived class runs here, before that class's
    /// own constructor body.
    /// </summary>
    public Base(Report report, Base? parseParent, XmlNode n) : this(report)
    {
        ParseXML(parseParent, n);
    }

    /// <summary>
    /// Reads color with "000000" as the default. When ToColor yields black, a six-character value
    /// is rebuilt with Color.FromArgb from the same six characters, and any other length becomes
    /// transparent. Non-black results are kept as parsed.
    /// </summary>
    private static Color GetColor(XmlNode n)
    {
        string stringAttribute = GetNodeValueOrDefault(n, "color", "000000");

        Color color = GraphicsExtensions.ToColor(stringAttribute);

        if (color == Color.FromRgb(0, 0, 0))
        {
            if (stringAttribute.Length == 6)
            {
                color = Color.FromArgb($"{stringAttribute[..2]}{stringAttribute[2..4]}{stringAttribute[4..6]}");
            }
            else
            {
                color = Colors.Transparent;
            }
        }

        return color;
    }

    /// <summary>
    /// A missing or empty backcolor is transparent. When the parsed color equals what ToColor
    /// returns for "-", a six-character value is rebuilt with Color.FromArgb and any other length
    /// becomes transparent.
    /// </summary>
    private static Color GetBackColor(XmlNode n)
    {
        string stringAttribute = GetNodeValueOrDefault(n, "backcolor", string.Empty);

        Color color = GraphicsExtensions.ToColor(stringAttribute);

        if (string.IsNullOrEmpty(stringAttribute))
            color = Colors.Transparent;
        else if (color == "-".ToColor())
        {
            if (stringAttribute.Length == 6)
            {
                color = Color.FromArgb($"{stringAttribute[..2]}{stringAttribute[2..4]}{stringAttribute[4..6]}");
            }
            else
            {
                color = Colors.Transparent;
            }
        }

        return color;
    }

    /// <summary>
    /// Only ever sets DontPrint and never clears it. If any ancestor up the ParseParent chain is
    /// marked, this node is marked too and the walk stops. It reads the ancestors' flags as they
    /// stand now, so it relies on those ancestors having been parsed first.
    /// </summary>
    private void CreateDontPrint()
    {
        Base? parent = ParseParent;

        while (parent != null)
        {
            if (parent.DontPrint)
            {
                DontPrint = true;
                break;
            }

            parent = parent.ParseParent;
        }
    }

    /// <summary>
    /// The order matters. _parseParent must be set before CreateDontPrint walks it, and the node's
    /// own dontprint attribute is read first so the inherited flag can only add to it. Condition is
    /// assigned through its setter so a leading '!' is handled. The method returns true.
    /// </summary>
    public virtual bool ParseXML(Base? parseParent, XmlNode n)
    {
        _parseParent = parseParent;
        _name = GetNodeValueOrDefault(n, "name", "");
        _foreColor = GetColor(n);
        _backColor = GetBackColor(n);
        _dontPrint = GetNodeValueOrDefault(n, "dontprint", false);
        Condition = GetNodeValueOrDefault(n, "condition", "");
        CreateDontPrint();

        return true;
    }

    /// <summary>
    /// The default entry point places items in the active page's item list with no block summary
    /// values. The base CreateReportItems and CreateTextItems overloads emit nothing and report a
    /// zero size, so output comes only from overrides.
    /// </summary>
    public virtual SizeF ParseReport(PointF offset) => CreateReportItems(offset, _report.ActivePage.ReportItems, null);
    public virtual SizeF CreateReportItems(PointF offset, ReportItemList itemList, Dictionary<string, object?>? blockSummaryKeyValues) => new(0, 0);
    public virtual SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object?>? blockSummaryKeyValues) => new(0, 0);
    public virtual Size ParseText(Point offset) => CreateTextItems(offset, _report.ActivePage.ReportItems, null);
    public virtual Size CreateTextItems(Point offset, ReportItemList itemList, Dictionary<string, object?>? blockSummaryKeyValues) => new(0, 0);
    public virtual Size CreateTextItems(Point offset, ReportItemList itemList, object obj, Dictionary<string, object?>? blockSummaryKeyValues) => new(0, 0);

    /// <summary>
    /// Text templates start every top-level item at (0, 0) and ignore offset; graphic templates
    /// pass offset to each item. Item sizes are discarded, and the result is false in both cases.
    /// </summary>
    public static bool CreateReport(Template t, PointF offset)
    {
        if (t.TextReport)
            foreach (Base b in t.Items)
                b.ParseText(new Point(0, 0));
        else
            foreach (Base i in t.Items)
                i.ParseReport(offset);
        return false;
    }

    /// <summary>
    /// Takes the larger width and the larger height separately. Float sides go through
    /// Convert.ToInt32, which rounds to the nearest integer and rounds halves to even, e.g. Size(3,
    /// 1) against SizeF(2.5, 4.5) gives (3, 4).
    /// </summary>
    public static Size MaximumSize(Size x, SizeF y) => new(Math.Max(x.Width, Convert.ToInt32(y.Width)), Math.Max(x.Height, Convert.ToInt32(y.Height)));
    public static Size MaximumSize(SizeF x, Size y) => new(Math.Max(Convert.ToInt32(x.Width), y.Width), Math.Max(Convert.ToInt32(x.Height), y.Height));
    public static SizeF MaximumSize(SizeF x, SizeF y) => new(Math.Max(x.Width, y.Width), Math.Max(x.Height, y.Height));
    public static Size MaximumSize(Size x, Size y) => new(Math.Max(x.Width, y.Width), Math.Max(x.Height, y.Height));

    /// <summary>
    /// Null when the node has no attributes or lacks this one; an empty attribute comes back as the
    /// empty string.
    /// </summary>
    protected static string? GetNodeStringValueOrNull(XmlNode n, string Name) => n.Attributes?.GetNamedItem(Name) == null ? null : n.Attributes.GetNamedItem(Name)?.Value;

    /// <summary>
    /// Returns null for a missing or empty attribute. Otherwise it parses with en-US rules, so
    /// "1.5" means one and a half, and a malformed value throws from float.Parse instead of falling
    /// back.
    /// </summary>
    protected static float? GetNodeFloatValueOrNull(XmlNode n, string Name)
    {
        float? retValue = null;
        CultureInfo enUs = new("en-US");
        string? s = null;

        if (n.Attributes?.GetNamedItem(Name) == null)
        {
            return null;
        }
        else
        {
            if (n.Attributes.GetNamedItem(Name)?.Value.Length == 0)
                return null;
            else
                s = n.Attributes.GetNamedItem(Name)?.Value;
            retValue = float.Parse(s, enUs);
        }

        return retValue;
    }

    /// <summary>
    /// Null only when the attribute is missing. A present value must read true or false in any
    /// case, and empty or other text throws from Convert.ToBoolean.
    /// </summary>
    protected static bool? GetNodeBoolValueOrNull(XmlNode n, string Name)
    {
        bool? retValue = null;

        if (n.Attributes?.GetNamedItem(Name) == null)
        {
            return null;
        }
        else
        {
            retValue = Convert.ToBoolean(n.Attributes.GetNamedItem(Name)?.Value);
        }

        return retValue;
    }

    /// <summary>
    /// A present but empty attribute returns the empty string, not DefaultValue; only a missing
    /// attribute uses the default.
    /// </summary>
    protected static string GetNodeValueOrDefault(XmlNode n, string Name, string DefaultValue) => n.Attributes?.GetNamedItem(Name) == null ? DefaultValue : n.Attributes.GetNamedItem(Name)?.Value;
    /// <summary>
    /// Missing or empty gives DefaultValue; any other text goes through Convert.ToInt32 and throws
    /// if it is not an integer.
    /// </summary>
    protected static int GetNodeValueOrDefault(XmlNode n, string Name, int DefaultValue) => n.Attributes?.GetNamedItem(Name) == null ? DefaultValue : n.Attributes.GetNamedItem(Name)?.Value == "" ? DefaultValue : Convert.ToInt32(n.Attributes.GetNamedItem(Name)?.Value);
    /// <summary>
    /// Missing or empty gives DefaultValue; Convert.ToChar needs exactly one character, so a longer
    /// value throws.
    /// </summary>
    protected static char GetNodeValueOrDefault(XmlNode n, string Name, char DefaultValue) => n.Attributes?.GetNamedItem(Name) == null ? DefaultValue : n.Attributes.GetNamedItem(Name)?.Value == "" ? DefaultValue : Convert.ToChar(n.Attributes.GetNamedItem(Name)?.Value);

    /// <summary>
    /// Unlike GetNodeFloatValueOrNull, any parse failure is caught and becomes DefaultValue, e.g.
    /// "abc" with default 1 gives 1. Parsing uses en-US rules, so a comma is not read as a decimal
    /// separator.
    /// </summary>
    protected static float GetNodeValueOrDefault(XmlNode n, string Name, float DefaultValue)
    {
        float retValue = 0;
        CultureInfo enUs = new("en-US");
        string? s = null;

        if (n.Attributes?.GetNamedItem(Name) == null)
        {
            return DefaultValue;
        }
        else
        {
            if (n.Attributes.GetNamedItem(Name)?.Value.Length == 0)
                return DefaultValue;
        }
        try
        {
            s = n.Attributes.GetNamedItem(Name)?.Value;
            retValue = float.Parse(s, enUs);
        }
        catch (Exception)
        {
            retValue = DefaultValue;
        }
        return retValue;
    }

    /// <summary>
    /// Missing gives DefaultValue. A present value follows Convert.ToBoolean, so an empty or
    /// non-boolean attribute throws rather than using the default.
    /// </summary>
    protected static bool GetNodeValueOrDefault(XmlNode n, string Name, bool DefaultValue)
    {
        bool retValue;

        if (n.Attributes?.GetNamedItem(Name) == null)
        {
            retValue = DefaultValue;
        }
        else
        {
            retValue = Convert.ToBoolean(n.Attributes.GetNamedItem(Name)?.Value);
        }

        return retValue;
    }

    /// <summary>
    /// Only the text after the operator is used here; CheckCondition uses the whole text to find o.
    /// Null returns the reverse flag, and booleans return their value, inverted when reversed.
    /// NodaTime dates and times are first turned into DateTime so that they share the date branch.
    /// </summary>
    public static bool EvaluateCondition(object? o, string condition, bool reverseCondition)
    {
        string value = "";
        switch (o)
        {
            case null:
                return reverseCondition;
            case bool:
                return reverseCondition ? !Convert.ToBoolean(o) : Convert.ToBoolean(o);
            case LocalDate date:
                o = date.ToDateTimeUnspecified();
                break;
            case LocalTime time:
                // The time lands on the first day of the DateTime range, so only its time of day
                // carries meaning; midnight equals DateTime.MinValue.
                o = new DateTime().AddTicks(time.TickOfDay);
                break;
        }

        // Operators are tested in the order >=, <=, !=, =, >, <. A plain Contains('=') or
        // Contains('>') would also match the two-character forms, so the longer forms go first,
        // and the first match wins.
        switch (o)
        {
            case string s:
                if (condition.Contains(">="))
                {
                    // For strings, >= passes on equal text or on a larger number. For example,
                    // value "10" with "Qty>=5" compares 10 > 5 and returns !reverseCondition;
                    // non-numeric text passes only when the text is equal.
                    value = condition[(condition.IndexOf(">=") + 2)..].Trim();
                    if (Convert.ToString(s) == value || Util.IsNumeric(s) && Convert.ToDecimal(s) > Util.NumericOrZeroEnUS(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains("<="))
                {
                    value = condition[(condition.IndexOf("<=") + 2)..].Trim();
                    if (Convert.ToString(s) == value || Util.IsNumeric(s) && Convert.ToDecimal(s) < Util.NumericOrZeroEnUS(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains("!="))
                {
                    value = condition[(condition.IndexOf("!=") + 2)..].Trim();
                    if (Convert.ToString(s) != value || Util.IsNumeric(s) && Convert.ToDecimal(s) != Util.NumericOrZeroEnUS(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains('='))
                {
                    // Plain = compares trimmed text only, with no numeric test, so "5.0" does not
                    // equal "5".
                    value = condition.Substring(condition.IndexOf('=') + 1, condition.Length - condition.IndexOf('=') - 1).Trim();
                    if (Convert.ToString(s) == value)
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains('>'))
                {
                    value = condition.Substring(condition.IndexOf('>') + 1, condition.Length - condition.IndexOf('>') - 1).Trim();
                    if (Util.IsNumeric(s) && Convert.ToDecimal(o) > Util.NumericOrZeroEnUS(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains('<'))
                {
                    value = condition.Substring(condition.IndexOf('<') + 1, condition.Length - condition.IndexOf('<') - 1).Trim();
                    if (Util.IsNumeric(s) && Convert.ToDecimal(s) < Util.NumericOrZeroEnUS(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains(':'))
                {
                    // A colon means a case-sensitive substring test, e.g. "Name:ab" passes for
                    // "xaby" but not for "xABy".
                    value = condition.Substring(condition.IndexOf(':') + 1, condition.Length - condition.IndexOf(':') - 1).Trim();
                    if (Convert.ToString(s)!.Contains(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (Convert.ToString(s)!.Length > 0)
                    return !reverseCondition;
                return reverseCondition;

            case DateTime:
                if (condition.Contains(">="))
                {
                    value = condition[(condition.IndexOf(">=") + 2)..].Trim();

                    // Date comparisons need the operand to pass Util.IsDate; when it does not,
                    // every date operator returns the reverse flag.
                    if (Util.IsDate(value) && (Convert.ToDateTime(o) == Convert.ToDateTime(value) || Convert.ToDateTime(o) > Convert.ToDateTime(value)))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains("<="))
                {
                    value = condition[(condition.IndexOf("<=") + 2)..].Trim();

                    if (Util.IsDate(value) && (Convert.ToDateTime(o) == Convert.ToDateTime(value) || Convert.ToDateTime(o) < Convert.ToDateTime(value)))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains("!="))
                {
                    value = condition[(condition.IndexOf("!=") + 2)..].Trim();
                    if (Util.IsDate(value) && Convert.ToDateTime(o) != Convert.ToDateTime(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains('='))
                {
                    value = condition[(condition.IndexOf('=') + 1)..].Trim();
                    if (Util.IsDate(value) && Convert.ToDateTime(o) == Convert.ToDateTime(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains('>'))
                {
                    value = condition[(condition.IndexOf('>') + 1)..].Trim();
                    if (Util.IsDate(value) && Convert.ToDateTime(o) > Convert.ToDateTime(value))
                        return !reverseCondition;
                    return reverseCondition;
                }
                else if (condition.Contains('<'))
                {
                    value = condition[(condition.IndexOf('<') + 1)..].Trim();
                    if (Util.IsDate(value) && Convert.ToDateTime(o) < Convert.ToDateTime(value))
                        return !reverseCondition;
                    return reverseCondition;
                }

                // With no operator, Convert.ToDateTime on a null string gives DateTime.MinValue,
                // so only that minimum date fails and any other date passes.
                if (Convert.ToDateTime(o) == Convert.ToDateTime((string?)null))
                    return reverseCondition;
                return !reverseCondition;

            default:
                if (o is not byte[] && !Util.IsNumeric(o))
                    return reverseCondition;
                else if (o is byte[])
                {
                    // A byte array passes when it is non-empty, flipped when reversed.
                    return (o != null && ((byte[])o).Length != 0) != reverseCondition;
                }
                else if (Util.IsNumeric(o))
                {
                    // Numbers compare as decimals against the operand converted by
                    // Util.NumericOrZeroEnUS, e.g. 7 with "Qty>=7" passes on equality.
                    if (condition.Contains(">="))
                    {
                        value = condition[(condition.IndexOf(">=") + 2)..].Trim();
                        if (Convert.ToDecimal(o) == Util.NumericOrZeroEnUS(value) || Convert.ToDecimal(o) > Util.NumericOrZeroEnUS(value))
                            return !reverseCondition;
                        return reverseCondition;
                    }
                    else if (condition.Contains("<="))
                    {
                        value = condition[(condition.IndexOf("<=") + 2)..].Trim();
                        if (Convert.ToDecimal(o) == Util.NumericOrZeroEnUS(value) || Convert.ToDecimal(o) < Util.NumericOrZeroEnUS(value))
                            return !reverseCondition;
                        return reverseCondition;
                    }
                    else if (condition.Contains("!="))
                    {
                        value = condition[(condition.IndexOf("!=") + 2)..].Trim();
                        if (Convert.ToDecimal(o) != Util.NumericOrZeroEnUS(value))
                            return !reverseCondition;
                        return reverseCondition;
                    }
                    else if (condition.Contains('='))
                    {
                        value = condition[(condition.IndexOf('=') + 1)..].Trim();
                        if (Convert.ToDecimal(o) == Util.NumericOrZeroEnUS(value))
                            return !reverseCondition;
                        return reverseCondition;
                    }
                    else if (condition.Contains('>'))
                    {
                        value = condition[(condition.IndexOf('>') + 1)..].Trim();
                        if (Convert.ToDecimal(o) > Util.NumericOrZeroEnUS(value))
                            return !reverseCondition;
                        return reverseCondition;
                    }
                    else if (condition.Contains('<'))
                    {
                        value = condition[(condition.IndexOf('<') + 1)..].Trim();

                        if (Convert.ToDecimal(o) < Util.NumericOrZeroEnUS(value))
                            return !reverseCondition;
                        return reverseCondition;
                    }
                }
                // A numeric value with no operator leaves the switch here and reaches the final
                // conversion.
                break;
        }

        // Convert.ToBoolean treats any non-zero number as true, so with no operator 3 passes and 0
        // fails before the reverse flag is applied.
        return reverseCondition ? !Convert.ToBoolean(o) : Convert.ToBoolean(o);
    }

    /// <summary>
    /// An empty condition always passes. With an index, the condition is split at commas outside
    /// single quotes and that piece is evaluated, e.g. "A&gt;1,B=2" with index 1 checks "B=2". An
    /// index outside the list falls back to the whole text, and the reverse flag applies to
    /// whichever text is used.
    /// </summary>
    public bool CheckCondition(object obj, int? index = null)
    {
        if (_condition == "")
            return true;

        object? o = null;
        string str = "";

        if (index == null)
            str = _condition;
        else
        {
            string[] list = SplitStringByCommaDelimiter(_condition);

            if (index < 0 || index >= list.Length)
                str = _condition;
            else
                str = list[(int)index];
        }


        // Text starting with ITERATION, in any case, tests the report's Iteration value. Otherwise
        // ReflectionUtil.GetObjectData resolves a value from obj using the same text.
        if (str.StartsWith("ITERATION", StringComparison.OrdinalIgnoreCase))
            o = _report.Iteration;
        else
            o = ReflectionUtil.GetObjectData(obj, str, true);

        return EvaluateCondition(o, str, _reverseCondition);
    }

    /// <summary>
    /// Single quotes toggle a quoted state in which commas do not split, and the quotes stay in the
    /// pieces. For example, "x='a,b',yy=1" gives "x='a,b'" and "yy=1", and pieces are not trimmed.
    /// </summary>
    protected static string[] SplitStringByCommaDelimiter(string str)
    {
        List<string> roleStrings = [];

        bool isString = false;
        int startPtr = 0;

        for (int i = 0; i < str.Length; i++)
        {
            char c = str[i];

            if (c == '\'')
                isString = !isString;
            if (!isString && c == ',')
            {
                string s = str[startPtr..i];
                startPtr = i + 1;
                roleStrings.Add(s);
            }
        }

        if (str.Length - 1 > startPtr)
            roleStrings.Add(str.Substring(startPtr, str.Length - startPtr));

        return roleStrings.ToArray();
    }

    /// <summary>
    /// Matches exact lowercase words only; anything else, including "Bold", yields null.
    /// </summary>
    protected static FontStyle? GetFontStyle(string a) => a switch
    {
        "bold" => FontStyle.Bold,
        "italic" => FontStyle.Italic,
        "strikeout" => FontStyle.Strikeout,
        "underline" => FontStyle.Underline,
        _ => null,
    };

    /// <summary>
    /// left and right map to Near and Far; unknown or differently cased text yields null.
    /// </summary>
    protected static StringAlignment? GetTextAlignment(string a) => a switch
    {
        "left" => StringAlignment.Near,
        "right" => StringAlignment.Far,
        "center" => StringAlignment.Center,
        _ => null,
    };
}

#endregion
