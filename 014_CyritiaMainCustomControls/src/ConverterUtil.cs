/*
 * Maps a value of the Cyritia.Main.Common.Converters enum to a new WPF IValueConverter, so code
 * that holds only the enum value can get the matching binding converter. The lookup is one static
 * switch. A null argument, or an enum value that has no case, yields null. Each matched case
 * builds a new converter object on every call, so instances are neither shared nor cached between
 * callers. To make a new converter reachable this way, it needs both an enum member and a case in
 * the switch.
 */
using Cyritia.Main.Common;
using Cyritia.Main.CustomControls.Converters;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls
{
  /// <summary>
  /// Holds no fields, and its one member is static, so it is used without creating an instance.
  /// </summary>
  public class ConverterUtil
  {
    /// <summary>
    /// The parameter type and every case label are fully qualified. Inside namespace
    /// Cyritia.Main.CustomControls, the bare name Converters resolves to the child namespace
    /// Cyritia.Main.CustomControls.Converters before the imported enum is considered. The result is
    /// a new object of the class that shares the enum member's name. Callers must handle a null
    /// result, which stands both for "no converter requested" and for "no mapping for this value".
    /// </summary>
    public static IValueConverter GetConverter(Cyritia.Main.Common.Converters? converter)
    {
      // A null nullable enum means no converter was chosen. Returning null then leaves a WPF
      // binding without a converter, so values pass through unconverted.
      if (converter == null)
      {
        return null;
      }
      // converter.Value is read only after the null check above; reading it on an empty nullable
      // would throw InvalidOperationException. Each label is a distinct enum value, so the order
      // of the cases does not change which converter is returned.
      switch (converter.Value)
      {
        case Cyritia.Main.Common.Converters.AppendColonConverter:
          // A fresh instance is returned rather than a shared one. Two bindings given the same
          // enum value therefore never share converter state.
          return new AppendColonConverter();
        case Cyritia.Main.Common.Converters.BlankImageToHiddenVisibilityConverter:
          return new BlankImageToHiddenVisibilityConverter();
        // The Boolean and BoolTo entries are separate enum members backed by separate classes.
        // Choosing one by name selects exactly that class and no other.
        case Cyritia.Main.Common.Converters.BooleanNullToFalseConverter:
          return new BooleanNullToFalseConverter();
        case Cyritia.Main.Common.Converters.BooleanToHiddenVisibilityConverter:
          return new BooleanToHiddenVisibilityConverter();
        case Cyritia.Main.Common.Converters.BooleanToYesNoConverter:
          return new BooleanToYesNoConverter();
        case Cyritia.Main.Common.Converters.BoolToFontWeightConverter:
          return new BoolToFontWeightConverter();
        case Cyritia.Main.Common.Converters.ClampStringLenghtConverter:
          return new ClampStringLenghtConverter();
        case Cyritia.Main.Common.Converters.ColorToBrushConverter:
          return new ColorToBrushConverter();
        case Cyritia.Main.Common.Converters.DateConverter:
          return new DateConverter();
        case Cyritia.Main.Common.Converters.DateLongTimeConverter:
          return new DateLongTimeConverter();
        case Cyritia.Main.Common.Converters.DateLongTimeMillisecondsConverter:
          return new DateLongTimeMillisecondsConverter();
        case Cyritia.Main.Common.Converters.DateShortTimeConverter:
          return new DateShortTimeConverter();
        case Cyritia.Main.Common.Converters.DateTimeToLocalDateConverter:
          return new DateTimeToLocalDateConverter();
        // Date, DateTime and time entries each map one-to-one to a class of the same name. No
        // value is redirected to a differently named class anywhere in this switch.
        case Cyritia.Main.Common.Converters.DateTimeToTimeSpanConverter:
          return new DateTimeToTimeSpanConverter();
        case Cyritia.Main.Common.Converters.DecimalToNoDecimalStringConverter:
          return new DecimalToNoDecimalStringConverter();
        case Cyritia.Main.Common.Converters.DecimalToPercentConverter:
          return new DecimalToPercentConverter();
        case Cyritia.Main.Common.Converters.DecimalToPercentWithoutSignConverter:
          return new DecimalToPercentWithoutSignConverter();
        case Cyritia.Main.Common.Converters.DecimalToStringConverter:
          return new DecimalToStringConverter();
        case Cyritia.Main.Common.Converters.DecimalToThousandSeparatorStringConverter:
          return new DecimalToThousandSeparatorStringConverter();
        case Cyritia.Main.Common.Converters.DecimalToTwoDecimalStringConverter:
          return new DecimalToTwoDecimalStringConverter();
        case Cyritia.Main.Common.Converters.DecimalToTwoDecimalStringOrMinusConverter:
          return new DecimalToTwoDecimalStringOrMinusConverter();
        case Cyritia.Main.Common.Converters.DeliveryInvoiceStatusConverter:
          return new DeliveryInvoiceStatusConverter();
        case Cyritia.Main.Common.Converters.DoubleToMinutesTimeSpanConverter:
          return new DoubleToMinutesTimeSpanConverter();
        case Cyritia.Main.Common.Converters.DrawingColorToMediaColorConverter:
          return new DrawingColorToMediaColorConverter();
        case Cyritia.Main.Common.Converters.EmptyStringToHiddenVisibilityConverter:
          return new EmptyStringToHiddenVisibilityConverter();
        // The enum member name is reproduced exactly as the class name, spelling included. A
        // renamed class therefore also needs its case label and enum member kept in step, or this
        // line stops compiling.
        case Cyritia.Main.Common.Converters.EmptyStringToParamaterConverter:
          return new EmptyStringToParamaterConverter();
        case Cyritia.Main.Common.Converters.EnumToBooleanConverter:
          return new EnumToBooleanConverter();
        case Cyritia.Main.Common.Converters.GeneralConverter:
          return new GeneralConverter();
        case Cyritia.Main.Common.Converters.ImageFromEnumConverter:
          return new ImageFromEnumConverter();
        case Cyritia.Main.Common.Converters.IntegerHasValueToBoolConverter:
          return new IntegerHasValueToBoolConverter();
        case Cyritia.Main.Common.Converters.IntegerToHiddenVisibilityConverter:
          return new IntegerToHiddenVisibilityConverter();
        case Cyritia.Main.Common.Converters.IntegerToMinutesTimeSpanConverter:
          return new IntegerToMinutesTimeSpanConverter();
        case Cyritia.Main.Common.Converters.IntegerToPayerConverter:
          return new IntegerToPayerConverter();
        case Cyritia.Main.Common.Converters.IntToStringConverter:
          return new IntToStringConverter();
        case Cyritia.Main.Common.Converters.LessThanConverter:
          return new LessThanConverter();
        case Cyritia.Main.Common.Converters.LocalDateConverter:
          return new LocalDateConverter();
        case Cyritia.Main.Common.Converters.LongTimeConverter:
          return new LongTimeConverter();
        case Cyritia.Main.Common.Converters.MeterToKilometerStringConverter:
          return new MeterToKilometerStringConverter();
        case Cyritia.Main.Common.Converters.MinutesToDaysHoursAndMinutesStringConverter:
          return new MinutesToDaysHoursAndMinutesStringConverter();
        case Cyritia.Main.Common.Converters.MinutesToHourAndMinutesStringConverter:
          return new MinutesToHourAndMinutesStringConverter();
        // Negated variants are distinct classes from their non-negated counterparts, so each needs
        // its own case. Picking the plain one instead of the negated one is not detected here.
        case Cyritia.Main.Common.Converters.NegateBooleanConverter:
          return new NegateBooleanConverter();
        case Cyritia.Main.Common.Converters.NegatedBooleanToHiddenVisibilityConverter:
          return new NegatedBooleanToHiddenVisibilityConverter();
        case Cyritia.Main.Common.Converters.NegatedIntegerHasValueToBoolConverter:
          return new NegatedIntegerHasValueToBoolConverter();
        case Cyritia.Main.Common.Converters.NegatedIntegerHasValueToVisibilitylConverter:
          return new NegatedIntegerHasValueToVisibilitylConverter();
        case Cyritia.Main.Common.Converters.NonEmptyStringToHiddenVisibilityConverter:
          return new NonEmptyStringToHiddenVisibilityConverter();
        case Cyritia.Main.Common.Converters.NotNullToBooleanConverter:
          return new NotNullToBooleanConverter();
        // Nullable and non-nullable variants, such as NullableIntToStringConverter and
        // IntToStringConverter, are separate members. This method does not check that the chosen
        // variant fits the bound property's type.
        case Cyritia.Main.Common.Converters.NullableDecimalToStringConverter:
          return new NullableDecimalToStringConverter();
        case Cyritia.Main.Common.Converters.NullableDecimalToThousandSeparatorStringConverter:
          return new NullableDecimalToThousandSeparatorStringConverter();
        case Cyritia.Main.Common.Converters.NullableIntToIntConverter:
          return new NullableIntToIntConverter();
        case Cyritia.Main.Common.Converters.NullableIntToStringConverter:
          return new NullableIntToStringConverter();
        case Cyritia.Main.Common.Converters.NullableLocalDateConverter:
          return new NullableLocalDateConverter();
        case Cyritia.Main.Common.Converters.NullableMinutesToHourAndMinutesStringConverter:
          return new NullableMinutesToHourAndMinutesStringConverter();
        case Cyritia.Main.Common.Converters.NullableNegatedDecimalToStringConverter:
          return new NullableNegatedDecimalToStringConverter();
        case Cyritia.Main.Common.Converters.NullableShortLocalTimeToNullableStringConverter:
          return new NullableShortLocalTimeToNullableStringConverter();
        case Cyritia.Main.Common.Converters.NullableShortLocalTimeToStringConverter:
          return new NullableShortLocalTimeToStringConverter();
        case Cyritia.Main.Common.Converters.NullableShortLocalTimeToTimeSpanConverter:
          return new NullableShortLocalTimeToTimeSpanConverter();
        case Cyritia.Main.Common.Converters.NullableShortTimeConverter:
          return new NullableShortTimeConverter();
        case Cyritia.Main.Common.Converters.NullableStringToStringConverter:
          return new NullableStringToStringConverter();
        case Cyritia.Main.Common.Converters.NullToBlankImageConverter:
          return new NullToBlankImageConverter();
        case Cyritia.Main.Common.Converters.NullToBooleanConverter:
          return new NullToBooleanConverter();
        case Cyritia.Main.Common.Converters.NullToHiddenVisibilityConverter:
          return new NullToHiddenVisibilityConverter();
        case Cyritia.Main.Common.Converters.NumberHasValueToHiddenVisibilityConverter:
          return new NumberHasValueToHiddenVisibilityConverter();
        // ObservableCollectionToSafeCollection, and TimeTypeNotManual further down, are built like
        // the others even though their names lack the Converter suffix. The method's return type
        // requires every class constructed here to implement IValueConverter.
        case Cyritia.Main.Common.Converters.ObservableCollectionToSafeCollection:
          return new ObservableCollectionToSafeCollection();
        case Cyritia.Main.Common.Converters.PriceItemTypeConverter:
          return new PriceItemTypeConverter();
        case Cyritia.Main.Common.Converters.ResourcePriceCopyModeConverter:
          return new ResourcePriceCopyModeConverter();
        case Cyritia.Main.Common.Converters.ShortLocalTimeToStringConverter:
          return new ShortLocalTimeToStringConverter();
        case Cyritia.Main.Common.Converters.ShortTimeConverter:
          return new ShortTimeConverter();
        case Cyritia.Main.Common.Converters.ShortTimeToMinutesConverter:
          return new ShortTimeToMinutesConverter();
        // TerminologyConverter is created with no arguments, like every class in this switch. Any
        // setup a converter needs must happen inside its parameterless constructor.
        case Cyritia.Main.Common.Converters.TerminologyConverter:
          return new TerminologyConverter();
        case Cyritia.Main.Common.Converters.TimeTypeNotManual:
          return new TimeTypeNotManual();
        case Cyritia.Main.Common.Converters.VisibilityToAutoHeightConverter:
          return new VisibilityToAutoHeightConverter();
        case Cyritia.Main.Common.Converters.VisibilityToStarHeightConverter:
          return new VisibilityToStarHeightConverter();
        // These two cases follow the alphabetical run above. They are matched exactly like the
        // rest, so their position has no effect.
        case Cyritia.Main.Common.Converters.GridDataToDataConverter:
          return new GridDataToDataConverter();
        case Cyritia.Main.Common.Converters.GeometryPathToGeometryConverter:
          return new GeometryPathToGeometryConverter();
        // Reached for any value without a case, including an integer cast to the enum that names
        // no member. The caller gets null, just as for a null argument, so a missing mapping shows
        // up as a binding without a converter rather than as an exception.
        default:
          return null;
      }
    }
  }
}
