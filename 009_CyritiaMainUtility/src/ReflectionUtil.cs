/*
 * Resolves and assigns values on object graphs through dotted member paths such as
 * Orders[0].Customer.Name, and sorts objects by such paths. SplitString cuts a path at its first
 * comparison operator and splits it at dots outside brackets. GetObjectData passes each segment to
 * GetObject, which reads a public property or field and hands bracketed segments to GetIndexValue.
 * SetObjectData walks all but the last segment the same way and then assigns the last member.
 * OpenComparer parses an order clause once and calls GetObjectData for each field on both objects
 * in every comparison, while member lookups are cached in static concurrent dictionaries shared by
 * all callers and threads.
 */
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;

namespace Cyritia.Main.Utility;

public class ReflectionUtil
{
    /// <summary>
    /// Any of these characters makes SplitString scan for dot separators; a path without any of
    /// them is kept as a single segment.
    /// </summary>
    private static readonly SearchValues<char> s_myChars1 = SearchValues.Create("[].");
    /// <summary>
    /// Any of these characters makes SplitString look for a comparison operator and drop it and
    /// everything after it; "!=" is caught through its '='.
    /// </summary>
    private static readonly SearchValues<char> s_myChars = SearchValues.Create("<>=:");
	
    /// <summary>
    /// Orders objects by a clause such as "Age DESC, Name": fields are compared left to right and
    /// the first nonzero result decides.
    /// </summary>
    public class OpenComparer : IComparer
    {
        private string mOrderBy;
        
        public string OrderBy
        {
            get => mOrderBy;
            // Each assignment reparses the clause, so the pair list always matches the current
            // OrderBy.
            set
            {
                mOrderBy = value;
                InitOrderPairs();
            }
        }

        private readonly ArrayList mOrderPairs = new ArrayList();

		public OpenComparer(string _orderBy)
        {
            OrderBy = _orderBy;
        }

        private void InitOrderPairs()
        {
            string[] fields = null;
            
            // An empty segment, as in "a,,b", gives a field named "" which resolves to null for
            // every object and so always compares equal.
            fields = mOrderBy.Split(Convert.ToChar(","), StringSplitOptions.None);
            mOrderPairs.Clear();

            for (int i = 0; i < fields.Length; i++)
            {
                // The trimmed segment is split on single spaces: the first token is the field
                // path, and only a second token equal to DESC, ignoring case, makes it descending;
                // "Name  DESC" with two spaces yields an empty second token and stays ascending.
                string[] orderPairArray = fields[i].Trim().Split(Convert.ToChar(" "), StringSplitOptions.None);
                if (orderPairArray.Length == 0) continue;

                var orderPair = new OrderPair(orderPairArray[0]);
                if (orderPairArray.Length > 1)
                    if (orderPairArray[1].Equals("DESC", StringComparison.CurrentCultureIgnoreCase))
                        orderPair.Direction = OrderPair.Directions.Descending;

                mOrderPairs.Add(orderPair);
            }
        }

        private struct OrderPair
        {
            public readonly string Field;
            public Directions Direction;

            public enum Directions
            {
                Ascending = 1,
                Descending = 2
            }

            public OrderPair(string _field)
            {
                Field = _field;
                Direction = Directions.Ascending;
            }
        }

        /// <summary>
        /// Example with "Age DESC, Name": ages 30 and 25 give a positive CompareTo result, negated
        /// to negative, so the 30 object sorts first; equal ages fall through to Name. With no
        /// pairs the result is 0.
        /// </summary>
        public int Compare(object x, object y)
        {
            object xValue = null;
            object yValue = null;
            int compareResult = 0;

            foreach (OrderPair orderPair in mOrderPairs)
            {
                xValue = GetObjectData(x, orderPair.Field, false);
                yValue = GetObjectData(y, orderPair.Field, false);
                compareResult = CompareValues(xValue, yValue);

                if (orderPair.Direction == OrderPair.Directions.Descending)
                    compareResult *= -1;

                if (compareResult != 0) return compareResult;
            }

            return 0; // Found to be the same.
        }

        /// <summary>
        /// Nulls sort before any value. Values that are not IComparable, or whose CompareTo throws,
        /// such as an int compared with a string, count as equal instead of failing the sort.
        /// </summary>
        private static int CompareValues(object xValue, object yValue)
        {
            try
            {
                if (xValue == null && yValue == null) return 0;
                if (xValue == null && yValue != null) return -1;
                if (xValue != null && yValue == null) return 1;

                if (xValue is IComparable comparable)
                {
                    return comparable.CompareTo(yValue);
                }

                // All we can do is to pass back zero for the error correction.
                return 0;
            }
            catch (Exception)
            {
                // All we can do is to pass back zero for the error correction.
                return 0;
            }
        }
    }

    /// <summary>
    /// Turns a path, possibly followed by a condition, into member segments. Example:
    /// "Items[0].Name &gt;= 5" is first cut to "Items[0].Name" and then split into "Items[0]" and
    /// "Name"; a dot inside brackets, as in "Map[a.b].X", is kept, giving "Map[a.b]" and "X".
    /// </summary>
    public static List<string> SplitString(string str)
    {
        List<string> values = new List<string>();
        bool bBracket = false;
        int pos = 0;

        if (str.AsSpan().IndexOfAny(s_myChars) != -1)
        {
            // Two-character operators are tested before single ones so that "Total!=3" is cut at
            // '!' instead of leaving "Total!" at the '='; the cut is at the first occurrence of
            // the first operator found in this order.
            if (str.Contains(">="))
                str = str.Substring(0, str.IndexOf(">=")).Trim();
            else if (str.Contains("<="))
                str = str.Substring(0, str.IndexOf("<=")).Trim();
            else if (str.Contains("<>"))
                str = str.Substring(0, str.IndexOf("<>")).Trim();
            else if (str.Contains("!="))
                str = str.Substring(0, str.IndexOf("!=")).Trim();
            else if (str.Contains('='))
                str = str.Substring(0, str.IndexOf('=')).Trim();
            else if (str.Contains('>'))
                str = str.Substring(0, str.IndexOf('>')).Trim();
            else if (str.Contains('<'))
                str = str.Substring(0, str.IndexOf('<')).Trim();
            else if (str.Contains(':'))
                str = str.Substring(0, str.IndexOf(':')).Trim();
        }

        if (str.AsSpan().IndexOfAny(s_myChars1) != -1)
        {
            // bBracket tracks whether the scan is between '[' and ']' so dots there are not
            // separators; empty segments from leading or doubled dots are skipped, and only the
            // last segment is trimmed.
            for (int nStart = 0; nStart < str.Length; nStart++)
            {
                char c = str[nStart];
                if (c == '[') bBracket = true;
                else if (c == ']') bBracket = false;
                else if (c == '.' && !bBracket)
                {
                    var s = str.Substring(pos, nStart - pos);
                    if (s.Length > 0)
                        values.Add(s);
                    pos = nStart + 1;
                }
            }
            var endString = str.Substring(pos);
            if(endString.Length > 0)
                values.Add(endString.Trim());
        }
        else
            values.Add(str.Trim());
        
        return values;
    }
		
    private static readonly ConcurrentDictionary<string, Delegate> setters = new ConcurrentDictionary<string, Delegate>();
    /// <summary>
    /// Reflection lookups are keyed by "TypeFullName:member"; a lookup that found nothing is stored
    /// as null too, so a missing member is not searched again. Two threads may compute the same
    /// entry, and the later write stores the same result.
    /// </summary>
    private static readonly ConcurrentDictionary<string, PropertyInfo> _propertyInfos = new ConcurrentDictionary<string, PropertyInfo>();
    private static readonly ConcurrentDictionary<string, FieldInfo> _fieldInfos = new ConcurrentDictionary<string, FieldInfo>();
    
    /// <summary>
    /// Each segment is resolved against the previous result, so "A.B" reads A from obj and then B
    /// from that value; a null at any step, including a null obj, ends with null. The flag only
    /// affects nullable int and decimal properties, see GetObject.
    /// </summary>
    public static object GetObjectData(object obj, string path, bool numericNullableTypeAsZero = false)
    {
        List<string> pathItems = SplitString(path);
        object tempObj = obj;

        foreach (string item in pathItems)
        {
			tempObj = GetObject(tempObj, item, numericNullableTypeAsZero);

            if (tempObj == null)
                return null;
		}
		return tempObj;
    }

    /// <summary>
    /// Navigates all but the last segment like GetObjectData and returns false if any of them gives
    /// null. The last segment is used as a plain member name, so an indexed one such as "Items[0]"
    /// finds no member and gives false.
    /// </summary>
    public static bool SetObjectData(object obj, string path, bool numericNullableTypeAsZero, object value)
    {
        object tempObj = null;
        List<string> pathItems = SplitString(path);
        tempObj = obj;
        for (int i = 0; i < pathItems.Count - 1; i++)
        {
            tempObj = GetObject(tempObj, pathItems[i], numericNullableTypeAsZero);
            if (tempObj == null)
                return false;
        }
        var fi = GetFieldInfo(tempObj.GetType(), pathItems[pathItems.Count - 1]);
        // A matching field is assigned first, and a property of the same name is still checked
        // afterwards; a value of the wrong type makes SetValue throw instead of returning false.
        if (fi != null) fi.SetValue(tempObj, value);

        var pi = GetPropertyInfo(tempObj.GetType(), pathItems[pathItems.Count - 1]);
        if (fi == null && pi == null)
            return false;
        // A read-only property yields false, even if a field of the same name was already set
        // above.
        if (pi != null)
        {
            if (pi.SetMethod != null)
                pi.SetValue(tempObj, value);
            else
                return false;
        }

        return true;
    }

    /// <summary>
    /// Uses uncached public lookups, property before field; the name must match one of them, and a
    /// dotted path is not split here.
    /// </summary>
    public static System.Type GetMemberType(object obj, string name)
    {
        PropertyInfo pi = null;
        FieldInfo fi = null;
        System.Type t = null;

        if (obj == null)
            return null;

        t = obj.GetType();
        pi = t.GetProperty(name);
        if (pi != null)
        {
            return pi.PropertyType;
        }
        else
        {
            fi = t.GetField(name);
            return fi.FieldType;
        }
    }

    /// <summary>
    /// Default Type.GetProperty lookup, so only public members, instance or static, are found.
    /// </summary>
    private static PropertyInfo GetPropertyInfo(Type t, string name)
    {
        string key = t.FullName + ":" + name;

        if (!_propertyInfos.TryGetValue(key, out PropertyInfo pi))
        {
            pi = t.GetProperty(name);
            _propertyInfos[key] = pi;
        }
        return pi;
    }

    private static FieldInfo GetFieldInfo(Type t, string name)
    {
        string key = t.FullName + ":" + name;

        if (!_fieldInfos.TryGetValue(key, out FieldInfo fi))
        {
            fi = t.GetField(name);
            _fieldInfos[key] = fi;
        }
        return fi;
    }

    private static readonly ConcurrentDictionary<string, Delegate> getters = new ConcurrentDictionary<string, Delegate>();

    /// <summary>
    /// Reads one path segment from obj. The segment is split into a member name and an optional
    /// bracket index; a property is tried before a field, and either one with an index is delegated
    /// to GetIndexValue.
    /// </summary>
    private static object GetObject(object obj, string name, bool numericNullableTypeAsZero)
    {
        System.Type t = null;
        string key = null;
        string index = null;
        PropertyInfo pi = null;
        FieldInfo fi = null;

        if (obj == null)
            return null;

        t = obj.GetType();

        GetKeyAndIndex(name, out key, out index);
        pi = GetPropertyInfo(t, key);
        
        if (pi != null)
        {
            if (index != "")
                return GetIndexValue(obj, key, index);

            var type = pi.PropertyType;
            var result = pi.GetValue(obj, null);
            // With the flag set, a null int? becomes 0 and a null decimal? becomes 0M; a null of
            // any other property type continues to the field lookup below instead of returning
            // here.
            if (numericNullableTypeAsZero && result == null)
            {
                if (type == typeof(int?))
                    return 0;
                if (type == typeof(decimal?))
                    return 0M;
            }
            else
                return result;
        }

        fi = GetFieldInfo(t, key);
        if (fi != null)
        {
            if (index != "")
                return GetIndexValue(obj, key, index);

            return fi.GetValue(obj);
        }

        return null;
    }

    /// <summary>
    /// Finds the collection behind key and reads the element at index, returning null on any
    /// exception such as an out-of-range index.
    /// </summary>
    private static object GetIndexValue(object obj, string key, string index)
    {
        FieldInfo fi = null;
        object listCandidate = null;

        try
        {
            var t = obj.GetType();
            var pi = GetPropertyInfo(t, key);
            if (pi == null)
            {
                fi = GetFieldInfo(t, key);
                listCandidate = fi.GetValue(obj);
            }
            else
            {
                // A property with index parameters is the indexer itself, so a segment like
                // "Item[2]" indexes obj directly.
                if (pi.GetIndexParameters().Length == 0)
                    listCandidate = pi.GetValue(obj, null);
                else
                    listCandidate = obj;
            }

            var isObservableColl = false;
            var underlyingType = listCandidate.GetType();

            // The base-type chain is compared by name; an observable collection found there is
            // copied into a List<object> so that it can be indexed through IList below.
            while (underlyingType.BaseType != null)
            {
                underlyingType = underlyingType.BaseType;
                if (underlyingType.Name.Contains("ObservableCollection"))
                {
                    isObservableColl = true;
                    break;
                }

            }

            if (isObservableColl && listCandidate is IEnumerable ie)
            {
                var workingList = new List<object>();
                foreach (object item in ie)
                {
                    workingList.Add(item);
                }
                listCandidate = workingList;
            }

            // Trying to get index from a non list type (IList is the parent interface of all List<T>, including ObservableList<T>) will cause to error.
            if (listCandidate is IList && listCandidate != null)
            {
                IList list = listCandidate as IList;

                /* 
                 * First we check if the index can be parsed to int.
                 * For an IList instance the value is read through its own indexer
                 * instead of through InvokeMember as in the block below.
                 */
                if (int.TryParse(index, out var intIndex))
                {
                    // An empty list returns the integer 0 instead of an element; a negative or too
                    // large index throws, and the catch turns that into null.
                    return list.Count == 0 ? 0 : list[intIndex];
                }
            }

            // Non-integer indexes and non-IList collections go through InvokeMember with an empty
            // name, which calls the type's default member, such as a dictionary's indexer;
            // "Map[abc]" passes the string "abc", and "Map[7]" passes the int 7.
            return listCandidate.GetType().InvokeMember("", BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod | BindingFlags.ExactBinding | BindingFlags.OptionalParamBinding | BindingFlags.GetField | BindingFlags.GetProperty | BindingFlags.IgnoreReturn, null, listCandidate, new object[] { GetTypedIndex(index) });
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Takes the text between the first '[' and the first ']': "Items[2]" gives key "Items" and
    /// index "2". Without both brackets the whole name is the key and index is "", which callers
    /// treat as meaning no index.
    /// </summary>
    private static void GetKeyAndIndex(string name, out string key, out string index)
    {
        int start = 0, end = 0;
        start = name.IndexOf('[');
        end = name.IndexOf(']');

        if (start != -1 && end != -1)
        {
            key = name.Substring(0, start);
            index = name.Substring(start + 1, (end - start) - 1);
        }
        else
        {
            key = name;
            index = "";
        }
    }
    /// <summary>
    /// Indexes that Util.IsNumeric accepts are passed as Int32 and all others as strings, so the
    /// default member is bound with an argument of matching type.
    /// </summary>
    private static object GetTypedIndex(string index)
    {
        if (Util.IsNumeric(index))
            return Convert.ToInt32(index);

        return Convert.ToString(index);
    }
}
