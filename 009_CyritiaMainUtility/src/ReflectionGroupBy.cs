/*
 * Groups any enumerable of objects by the values of named members and aggregates other named
 * members per group, much like a SQL GROUP BY. Each item becomes a ValueContainer, and the joined
 * values of its fields form the group key under which it is stored in _data. GetGroupedValues then
 * turns each group into a ValueResult, taking the fields from the group's first item and summing,
 * counting or joining the value members. The string GroupBy overload parses comma separated specs
 * such as "SUM(Amount) AS Total" into ValueData first. Member values are read through
 * ReflectionUtil.GetObjectData.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;

namespace Cyritia.Main.Utility;

public partial class ReflectionGroupBy
{
    /// <summary>
    /// One named member of an item: Key is the member name, Value is what
    /// ReflectionUtil.GetObjectData returned for it, and ValueData holds the aggregation spec for
    /// value members and stays null for grouping fields.
    /// </summary>
    public class ValuePair
    {
        public string Key;
        public object Value;
        public ValueData ValueData;
    }

    /// <summary>
    /// Snapshot of one source item, with its grouping fields and its value members each kept in the
    /// order the names were given.
    /// </summary>
    public class ValueContainer
    {
        private readonly ArrayList _values = new ArrayList();
        private readonly ArrayList _fields = new ArrayList();

        public ValuePair GetValue(int index)
        {
            return (ValuePair)_values[index];
        }

        public int ValueCount
        {
            get { return _values.Count; }
        }

        public ValuePair GetField(int index)
        {
            return (ValuePair)_fields[index];
        }

        public int FieldCount
        {
            get { return _fields.Count; }
        }

        /// <summary>
        /// Joins the field values with "-" and drops the leading dash, e.g. field values 7 and
        /// "North" give "7-North"; with no fields, every item shares one key.
        /// </summary>
        public string Key
        {
            get
            {
                var keys = string.Empty;

                foreach (ValuePair pair in _fields)
                {
                    keys += "-" + Convert.ToString(pair.Value);
                }

                if (keys.Length > 0)
                {
                    keys = keys.Substring(1);
                }

                return keys;
            }
        }

        /// <summary>
        /// Fields are read before values, and both arrays must be non-null because their Length is
        /// read.
        /// </summary>
        public ValueContainer(object o, string[] fields, ValueData[] values)
        {
            CreateFields(o, fields);
            CreateValues(o, values);
        }

        private bool CreateFields(object o, string[] fields)
        {
            ValuePair pair = null;

            for (int loop = 0; loop < fields.Length; loop++)
            {
                pair = new ValuePair { Key = fields[loop] };

                pair.Value = ReflectionUtil.GetObjectData(o, pair.Key, false);

                _fields.Add(pair);
            }

            return true;
        }

        private void CreateValues(object o, ValueData[] values)
        {
            ValuePair pair = null;

            for (int loop = 0; loop < values.Length; loop++)
            {
                pair = new ValuePair { Key = values[loop].Name, ValueData = values[loop] };
                // Each pair references the shared ValueData, so GetGroupedValues can find the
                // method and target name for every item.
                pair.Value = ReflectionUtil.GetObjectData(o, pair.Key, false);
                _values.Add(pair);
            }
        }
    }

    /// <summary>
    /// Aggregated row for one group: Fields maps each field name to the first item's value, and
    /// Values maps each TargetName to its aggregate.
    /// </summary>
    public class ValueResult
    {
        public Hashtable Fields = new Hashtable();
        public Hashtable Values = new Hashtable();

        /// <summary>
        /// A missing key gives null rather than throwing; GetValue behaves the same way.
        /// </summary>
        public object GetField(string key)
        {
            if (Fields.Contains(key))
            {
                return Fields[key];
            }

            return null;
        }

        public object GetValue(string key)
        {
            if (Values.Contains(key))
            {
                return Values[key];
            }

            return null;
        }

        /// <summary>
        /// Fields is searched first, so a key present in both tables returns the field value.
        /// </summary>
        public object this[string key]
        {
            get
            {
                if (Fields.Contains(key))
                {
                    return Fields[key];
                }

                if (Values.Contains(key))
                {
                    return Values[key];
                }

                return null;
            }
        }
    }

    /// <summary>
    /// Parsed form of one value spec written as METHOD(Name), optionally followed by " AS " and a
    /// target name.
    /// </summary>
    public class ValueData
    {
        public enum Methods
        {
            Sum,
            Count,
            AppendNewLine,
            AppendSpace,
            AppendComma
        }

        public string Name;
        public Methods Method;
        public string TargetName;

        public Hashtable DistinctHelper = new Hashtable();

        /// <summary>
        /// Trace for "SUM(Amount) AS Total": startbrace is 3 and endbrace is 10, the method text is
        /// "SUM", Name is "Amount", and the remainder " AS Total" loses " AS " and trims to
        /// "Total".
        /// </summary>
        public ValueData(string str)
        {
            int startbrace = 0;
            int endbrace = 0;

            startbrace = str.IndexOf('(');
            endbrace = str.IndexOf(')');

            // If either parenthesis is missing, the constructor returns early with Name and
            // TargetName unset and Method left at Sum, the enum's default.
            if (startbrace == -1 | endbrace == -1)
            {
                return;
            }

            // The method text is matched case-insensitively through ToUpper, and unknown names
            // fall back to Sum.
            switch (str.Substring(0, startbrace).ToUpper())
            {
                case "SUM":
                    Method = Methods.Sum;
                    break;
                case "COUNT":
                    Method = Methods.Count;
                    break;
                case "APPENDNEWLINE":
                    Method = Methods.AppendNewLine;
                    break;
                case "APPENDSPACE":
                    Method = Methods.AppendSpace;
                    break;
                case "APPENDCOMMA":
                    Method = Methods.AppendComma;
                    break;
                default:
                    Method = Methods.Sum;
                    break;
            }

            Name = str.Substring(startbrace + 1, endbrace - startbrace - 1);

            if (str.Length > endbrace - 1)
            {
                // Removing " AS " is case-sensitive and needs spaces on both sides, so in "SUM(x)
                // as y" the target becomes "as y".
                TargetName = str.Substring(endbrace + 1).Replace(" AS ", "").Trim();
            }

            // When nothing follows the closing parenthesis, as in "COUNT(Id)", the target name is
            // the member name Id.
            if (TargetName == string.Empty)
            {
                TargetName = Name;
            }
        }
    }

    /// <summary>
    /// _data maps each group key to an ArrayList of ValueContainers in input order.
    /// </summary>
    private readonly Hashtable _data = new Hashtable();
    private readonly Hashtable _values = new Hashtable();

    /// <summary>
    /// Appends to _data without clearing it, so a direct call to the array GroupBy adds to any
    /// groups left from earlier calls.
    /// </summary>
    private bool LoadValues(IEnumerable list, string[] fields, ValueData[] values)
    {
        ValueContainer container = null;
        var key = string.Empty;

        foreach (var o in list)
        {
            container = new ValueContainer(o, fields, values);

            key = container.Key;

            if (!_data.Contains(key))
            {
                _data[key] = new ArrayList();
            }

            ((ArrayList)_data[key]).Add(container);
        }

        return true;
    }

    /// <summary>
    /// Groups come out in Hashtable enumeration order, not input order, with one ValueResult per
    /// group.
    /// </summary>
    public ArrayList GetGroupedValues()
    {
        var result = new ArrayList();
        IDictionaryEnumerator enumerator = null;
        ValueContainer container = null;
        Hashtable helper = null;

        ValueResult valueResult = null;
        ArrayList list = null;
        ValuePair vp = null;

        enumerator = _data.GetEnumerator();

        while (enumerator.MoveNext())
        {
            list = (ArrayList)enumerator.Value;
            helper = new Hashtable();
            valueResult = new ValueResult();

            for (int index = 0; index < list.Count; index++)
            {
                container = (ValueContainer)list[index];

                // Fields and starting values are taken only from the group's first item.
                if (index == 0)
                {
                    for (int lp = 0; lp < container.FieldCount; lp++)
                    {
                        vp = container.GetField(lp);
                        // Hashtable.Add throws ArgumentException on a duplicate key, so naming the
                        // same field twice fails here.
                        valueResult.Fields.Add(vp.Key, vp.Value);
                    }

                    for (int lp = 0; lp < container.ValueCount; lp++)
                    {
                        vp = container.GetValue(lp);
                        // Sum and Count targets start at a boxed int 0 and append targets at null;
                        // two specs with the same TargetName make this Add throw.
                        valueResult.Values.Add(vp.ValueData.TargetName, vp.ValueData.Method == ValueData.Methods.Sum || vp.ValueData.Method == ValueData.Methods.Count ? (object)0 : null);
                    }
                }

                for (int lp = 0; lp < container.ValueCount; lp++)
                {
                    vp = container.GetValue(lp);

                    switch (vp.ValueData.Method)
                    {
                        // Only int, double and decimal values are added, and other types or null
                        // leave the total unchanged; the total takes the type of the last
                        // addition, e.g. int values 2 and 3 give 5, and a decimal 1.5 after them
                        // gives 6.5m.
                        case ValueData.Methods.Sum:
                            if (vp.Value is int)
                            {
                                valueResult.Values[vp.ValueData.TargetName] = Convert.ToInt32(valueResult.Values[vp.ValueData.TargetName]) + Convert.ToInt32(vp.Value);
                            }
                            else if (vp.Value is double)
                            {
                                valueResult.Values[vp.ValueData.TargetName] = Convert.ToDouble(valueResult.Values[vp.ValueData.TargetName]) + Convert.ToDouble(vp.Value);
                            }
                            else if (vp.Value is decimal)
                            {
                                valueResult.Values[vp.ValueData.TargetName] = Convert.ToDecimal(valueResult.Values[vp.ValueData.TargetName]) + Convert.ToDecimal(vp.Value);
                            }

                            break;
                        // Counts every item in the group, including those whose member value is
                        // null.
                        case ValueData.Methods.Count:
                            valueResult.Values[vp.ValueData.TargetName] = Convert.ToInt32(valueResult.Values[vp.ValueData.TargetName]) + 1;
                            break;
                        case ValueData.Methods.AppendNewLine:
                            if (vp.Value is null)
                            {
                                // continue moves on to the next value spec of the same item, so a
                                // null member adds neither text nor a separator.
                                continue;
                            }

                            // Whether a separator follows depends only on the item's position in
                            // the group, e.g. values "a", "b" and "c" give a, newline, b, newline,
                            // c.
                            if (index < list.Count - 1)
                            {
                                // Append targets start as null, so the first joined value has no
                                // prefix.
                                valueResult.Values[vp.ValueData.TargetName] = valueResult.Values[vp.ValueData.TargetName]?.ToString() + vp.Value.ToString() + Environment.NewLine;
                            }
                            else
                            {
                                valueResult.Values[vp.ValueData.TargetName] = valueResult.Values[vp.ValueData.TargetName]?.ToString() + vp.Value.ToString();
                            }

                            break;
                        // Same joining rule as AppendNewLine, with a single space as the
                        // separator.
                        case ValueData.Methods.AppendSpace:
                            if (vp.Value is null)
                            {
                                continue;
                            }

                            if (index < list.Count - 1)
                            {
                                valueResult.Values[vp.ValueData.TargetName] = valueResult.Values[vp.ValueData.TargetName]?.ToString() + vp.Value.ToString() + " ";
                            }
                            else
                            {
                                valueResult.Values[vp.ValueData.TargetName] = valueResult.Values[vp.ValueData.TargetName]?.ToString() + vp.Value.ToString();
                            }

                            break;
                        // Same joining rule with a comma and no space, e.g. "a,b,c".
                        case ValueData.Methods.AppendComma:
                            if (vp.Value is null)
                            {
                                continue;
                            }

                            if (index < list.Count - 1)
                            {
                                valueResult.Values[vp.ValueData.TargetName] = valueResult.Values[vp.ValueData.TargetName]?.ToString() + vp.Value.ToString() + ",";
                            }
                            else
                            {
                                valueResult.Values[vp.ValueData.TargetName] = valueResult.Values[vp.ValueData.TargetName]?.ToString() + vp.Value.ToString();
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            result.Add(valueResult);
        }

        return result;
    }

    public ArrayList GroupBy(IEnumerable list, string[] fields, ValueData[] values)
    {
        LoadValues(list, fields, values);
        return GetGroupedValues();
    }

    [GeneratedRegex(",")]
    private static partial Regex CommaRegex();

    /// <summary>
    /// Takes comma separated member names and value specs, e.g. fields "Region,Year" and values
    /// "SUM(Amount) AS Total,COUNT(Id)"; names are not trimmed, so spaces around commas stay part
    /// of them.
    /// </summary>
    public ArrayList GroupBy(IEnumerable list, string fields, string values)
    {
        string[] arrfields = null;
        string[] arrvalues = null;
        ValueData valueData = null;

        var values1 = new ArrayList();

        // Unlike the array overload, this overload starts from empty groups, so results of earlier
        // calls are not merged in.
        _data.Clear();

        arrfields = CommaRegex().Split(fields);
        arrvalues = CommaRegex().Split(values);

        foreach (var str in arrvalues)
        {
            valueData = new ValueData(str);
            values1.Add(valueData);
        }

        return GroupBy(list, arrfields, (ValueData[])values1.ToArray(typeof(ValueData)));
    }
}
