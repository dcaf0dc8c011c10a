/*
 * Deconstruct extensions that let any IList<T> be unpacked into up to four variables, e.g. var (a,
 * b) = list. Positions beyond the list's count get default(T), and extra elements are ignored.
 */
using System.Collections.Generic;
using System.Numerics;

namespace Cyritia.Main.Utility;

public static class ListExtensions
{
    public static void Deconstruct<T>(this IList<T> list, out T a)
    { a = list.Count > 0 ? list[0] : default; }

    /// <summary>
    /// For example, a one-element list unpacks into a = list[0] and b = default.
    /// </summary>
    public static void Deconstruct<T>(this IList<T> list, out T a, out T b)
    { (a, b) = (list.Count > 0 ? list[0] : default,
                list.Count > 1 ? list[1] : default); }
    public static void Deconstruct<T>(this IList<T> list, out T a, out T b, out T c)
    { (a, b, c) = (list.Count > 0 ? list[0] : default,
                   list.Count > 1 ? list[1] : default,
                   list.Count > 2 ? list[2] : default); }
    public static void Deconstruct<T>(this IList<T> list, out T a, out T b, out T c, out T d)
    { (a, b, c, d) = (list.Count > 0 ? list[0] : default,
                      list.Count > 1 ? list[1] : default,
                      list.Count > 2 ? list[2] : default,
                      list.Count > 3 ? list[3] : default); }
}
