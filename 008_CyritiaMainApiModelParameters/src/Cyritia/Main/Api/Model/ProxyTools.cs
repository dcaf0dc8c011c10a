/*
 * Copies id-like integer property values out of a model object graph into ReturnValueData records,
 * and later writes them back onto a graph by matching IdentityId and property name. Both
 * directions walk public properties by reflection using the same rule. They descend into values
 * typed as ModelBase subclasses, except a type named Original, and into the items of List<>
 * properties. A property counts as id-like when PropertyHasTransferReturnValue accepts it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Api.Model;

public class ProxyTools
{
    /// <summary>
    /// Starts from a fresh list, so a null root gives back an empty list.
    /// </summary>
    public static List<ReturnValueData> GetReturnValues(object o)
    {
        List<ReturnValueData> res = [];

        GetReturnValues(res, o);

        return res;
    }

    /// <summary>
    /// Appends records in depth-first property order. Both the property value and IdentityId are
    /// cast to int, so each must hold a boxed int.
    /// </summary>
    private static void GetReturnValues(List<ReturnValueData> res, object o)
    {
        if (o == null)
        {
            return;
        }

        Type t = o.GetType();

        PropertyInfo[] pis = t.GetProperties();

        foreach (PropertyInfo pi in pis)
        {
            Type pType = pi.PropertyType;

            // A property is recorded only on objects that also expose an IdentityId property. For
            // example, IdentityId 5 with OFF_Id 12 yields the record (5, "OFF_Id", 12).
            if (PropertyHasTransferReturnValue(pi) && pis.Any(m => m.Name == "IdentityId"))
            {
                // Check if value is not null
                object pValue = ReflectionUtil.GetObjectData(o, pi.Name);

                if (pValue != null)
                {
                    ReturnValueData ri = new()
                    {
                        IdentityId = (int)ReflectionUtil.GetObjectData(o, "IdentityId")!,
                        PropertyName = pi.Name,
                        Value = (int)pValue!
                    };

                    res.Add(ri);
                }
            }

            // Recurses into nested ModelBase-derived values; a null value stops at the null check
            // on entry.
            if (pType.IsSubclassOf(typeof(ModelBase)) && pType.Name != "Original")
            {
                object? pValue = ReflectionUtil.GetObjectData(o, pi.Name);

                GetReturnValues(res, pValue!);
            }

            // Only List<> properties are walked, so arrays and other collections are skipped. A
            // null list is skipped.
            if (pType.IsGenericType && pType.GetGenericTypeDefinition() == typeof(List<>))
            {
                IEnumerable? list = (IEnumerable?)ReflectionUtil.GetObjectData(o, pi.Name);

                foreach (object li in list ?? Array.Empty<object>())
                {
                    GetReturnValues(res, li);
                }
            }
        }
    }

    public static void SetReturnValues(List<ReturnValueData> res, object o)
    {
        // Keys look like "5-OFF_Id". When two records share a key, the later one overwrites the
        // earlier, so only the last value is applied.
        Dictionary<string, ReturnValueData> lookup = new();

        foreach (ReturnValueData ri in res)
        {
            lookup[ri.IdentityId.ToString() + "-" + ri.PropertyName] = ri;
        }

        if (lookup.Count > 0)
        {
            SetReturnValues(lookup, o);
        }
    }

    private static void SetReturnValues(Dictionary<string, ReturnValueData> lookup, object o)
    {
        if (o == null)
        {
            return;
        }

        Type t = o.GetType();

        PropertyInfo[] pis = t.GetProperties();

        // Read once per object. If it is null, every key built from it becomes "-" plus the
        // property name, e.g. "-OFF_Id".
        object? identityId = ReflectionUtil.GetObjectData(o, "IdentityId");

        foreach (PropertyInfo pi in pis)
        {
            Type pType = pi.PropertyType;

            if (PropertyHasTransferReturnValue(pi))
            {
                string key = identityId?.ToString() + "-" + pi.Name;

                if (lookup.TryGetValue(key, out ReturnValueData? ri))
                {
                    ReturnValueData returnValue = ri!;
                    // Writes through the stored PropertyName, which always equals pi.Name because
                    // the name is part of the matched key.
                    ReflectionUtil.SetObjectData(o, returnValue.PropertyName!, false, returnValue.Value);
                }
            }

            if (pType.IsSubclassOf(typeof(ModelBase)) && pType.Name != "Original")
            {
                object? pValue = ReflectionUtil.GetObjectData(o, pi.Name);

                SetReturnValues(lookup, pValue!);
            }

            if (pType.IsGenericType && pType.GetGenericTypeDefinition() == typeof(List<>))
            {
                IEnumerable? list = (IEnumerable?)ReflectionUtil.GetObjectData(o, pi.Name);

                foreach (object li in list ?? Array.Empty<object>())
                {
                    SetReturnValues(lookup, li);
                }
            }
        }
    }

    private static bool PropertyHasTransferReturnValue(PropertyInfo pi)
    {
        // The name must be exactly six characters and end in "_Id" in any letter case. "OFF_Id"
        // qualifies, but "OFF_Ids" and "IdentityId" do not.
        if (pi.Name.Length == 6 && pi.Name.EndsWith("_Id", StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        // Otherwise the property qualifies when its type, not the property itself, carries
        // ReferenceIdValueAttribute.
        if (pi.PropertyType.GetCustomAttributes(true)?.Count(ca => ca is ReferenceIdValueAttribute) > 0)
        {
            return true;
        }

        return false;
    }
}
