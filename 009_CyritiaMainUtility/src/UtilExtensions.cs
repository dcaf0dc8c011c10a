/*
 * Turns a DataRow cell, or any object, into a typed value in fluent form. Each method is a
 * one-line forward to the Util method with the same name and extra arguments, so results, defaults
 * and failures are Util's own. To change a conversion, change Util; this class only adds the
 * receiver syntax.
 */
using Microsoft.Maui.Graphics;
using NodaTime;

namespace Cyritia.Main.Utility
{
    /// <summary>
    /// The Util.CheckForNull* conversions in extension form (row["X"].CheckForNullInteger()).
    /// </summary>
    public static class UtilExtensions
    {
        /// <summary>
        /// These are extension methods on object, so a null receiver causes no exception at the
        /// call site; the null goes on to Util unchanged. A value-type receiver is boxed before the
        /// call.
        /// </summary>
        public static bool CheckForNullBool(this object value) => Util.CheckForNullBool(value);
        public static DateTime CheckForNullDate(this object value) => Util.CheckForNullDate(value);
        public static DateTime? CheckForNullableDate(this object value) => Util.CheckForNullableDate(value);
        /// <summary>
        /// The LocalTime and LocalDate variants return NodaTime types, not System.DateTime. Each
        /// has separate nullable and non-nullable Util calls.
        /// </summary>
        public static LocalTime? CheckForNullableLocalTime(this object value) => Util.CheckForNullableLocalTime(value);
        public static LocalDate? CheckForNullableLocalDate(this object value) => Util.CheckForNullableLocalDate(value);
        public static LocalDate CheckForNullLocalDate(this object value) => Util.CheckForNullLocalDate(value);
        public static LocalTime CheckForNullLocalTime(this object value) => Util.CheckForNullLocalTime(value);
        public static decimal CheckForNullDecimal(this object value) => Util.CheckForNullDecimal(value);
        /// <summary>
        /// The second argument goes to Util as the alternate result; Util decides which inputs
        /// produce it.
        /// </summary>
        public static decimal CheckForNullDecimal(this object value, decimal alternateResult) => Util.CheckForNullDecimal(value, alternateResult);
        public static decimal? CheckForNullableDecimal(this object value) => Util.CheckForNullableDecimal(value);
        public static string CheckForNullDecimalStr(this object value) => Util.CheckForNullDecimalStr(value);
        public static string CheckForNullDecimalTwoDecimalsStr(this object value) => Util.CheckForNullDecimalTwoDecimalsStr(value);
        public static string CheckForNullDecimalNoDecimalsStr(this object value) => Util.CheckForNullDecimalNoDecimalsStr(value);
        public static int CheckForNullInteger(this object value) => Util.CheckForNullInteger(value);
        /// <summary>
        /// As with the decimal overload, Util decides when alternativeResult is returned instead of
        /// a converted value.
        /// </summary>
        public static int CheckForNullInteger(this object value, int alternativeResult) => Util.CheckForNullInteger(value, alternativeResult);
        public static int? CheckForNullableInteger(this object value) => Util.CheckForNullableInteger(value);
        public static bool? CheckForNullableBool(this object value) => Util.CheckForNullableBool(value);
        public static string CheckForNullIntegerStr(this object value) => Util.CheckForNullIntegerStr(value);
        public static string CheckForNullString(this object value) => Util.CheckForNullString(value);
        public static string? CheckForNullableString(this object value) => Util.CheckForNullableString(value);
        public static byte[]? CheckForNullableByteArray(this object value) => Util.CheckForNullableByteArray(value);
        /// <summary>
        /// Color is Microsoft.Maui.Graphics.Color from the using above, which is a class, so Color?
        /// below is a nullable reference annotation, not Nullable&lt;T&gt;.
        /// </summary>
        public static Color CheckForNullColor(this object value) => Util.CheckForNullColor(value);
        public static Color? CheckForNullableColor(this object value) => Util.CheckForNullableColor(value);
    }
}
