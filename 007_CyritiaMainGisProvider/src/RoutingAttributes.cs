/*
 * A string dictionary where AddValue overwrites an existing key and GetValue returns null for a
 * missing key instead of throwing.
 */
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider;

public class RoutingAttributes : Dictionary<string, string>
{
    public void AddValue(string key, string value)
    {
        this[key] = value;
    }


    public string GetValue(string key)
    {
        if (!ContainsKey(key)) return null;
        return this[key];
    }
}
