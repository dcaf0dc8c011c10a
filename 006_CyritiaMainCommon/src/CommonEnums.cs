/*
 * Declares shared enums and one interface: a three-state visibility with fixed numeric values, a
 * list of value converter names, and a contract for flow grid rows that can report being empty and
 * whether each property is read-only.
 */
namespace Cyritia.Main.Common
{
    /// <summary>
    /// The explicit values 0, 1 and 2 keep each member's number fixed even if the members are
    /// reordered, so casting 1 from an int always yields Hidden.
    /// </summary>
    public enum CommonVisibility
    {
        /// <summary>
        /// Visible is 0, so a default CommonVisibility value is Visible.
        /// </summary>
        Visible = 0,
        Hidden = 1,
        Collapsed = 2
    }

    /// <summary>
    /// The members have no explicit values, so each takes its position counted from 0; inserting a
    /// member anywhere but at the end shifts the number of every member after it, which matters
    /// wherever these values are stored or cast from integers.
    /// </summary>
    public enum Converters
    {
        /// <summary>
        /// None is 0 and is therefore the default value of any Converters field.
        /// </summary>
        None,
        AppendColonConverter,
        BlankImageToHiddenVisibilityConverter,
        BooleanAndMultiValueConverter,
        BooleanNullToFalseConverter,
        BooleanOrMultiValueConverter,
        BooleanToHiddenVisibilityConverter,
        BooleanToYesNoConverter,
        BoolToFontWeightConverter,
        ClampStringLenghtConverter,
        ColorToBrushConverter,
        DateConverter,
        DateLongTimeConverter,
        DateLongTimeMillisecondsConverter,
        DateShortTimeConverter,
        DateTimeAndIntToTimeMultiValueConverter,
        DateTimeToLocalDateConverter,
        DateTimeToTimeSpanConverter,
        DecimalLargestToFontBoldMultiValueConverter,
        DecimalToNoDecimalStringConverter,
        DecimalToPercentConverter,
        DecimalToPercentChangeConverter,
        DecimalToPercentWithoutSignConverter,
        DecimalToPriceWithCurrencyConverter,
        DecimalToStringConverter,
        DecimalToThousandSeparatorStringConverter,
        DecimalToTwoDecimalStringConverter,
        DecimalToTwoDecimalStringOrMinusConverter,
        DeliveryInvoiceStatusConverter,
        DoubleToMinutesTimeSpanConverter,
        DrawingColorToMediaColorConverter,
        EmptyStringToHiddenVisibilityConverter,
        EmptyStringToParamaterConverter,
        EnumToBooleanConverter,
        EnumToCollapsedVisibilityConverter,
        GeneralConverter,
        ImageFromEnumConverter,
        InfixConverter,
        IntegerEqualityToBooleanByAndMultiValueConverter,
        IntegerHasValueToBoolConverter,
        IntegerHaveValueFallbackToFontBoldMultiValueConverter,
        IntegerToHiddenVisibilityConverter,
        IntegerToMinutesTimeSpanConverter,
        IntegerToPayerConverter,
        IntToStringConverter,
        LessThanConverter,
        LocalDateConverter,
        LongTimeConverter,
        MeterToKilometerStringConverter,
        MinutesToDaysHoursAndMinutesStringConverter,
        MinutesToHourAndMinutesStringConverter,
        MultiBooleanToCollapsedVisibilityConverter,
        MultiBooleanToHiddenVisibilityConverter,
        MultiValueToArrayConverter,
        NegateBooleanConverter,
        NegatedBooleanToHiddenVisibilityConverter,
        NegatedIntegerHasValueToBoolConverter,
        NegatedIntegerHasValueToVisibilitylConverter,
        NonEmptyStringToHiddenVisibilityConverter,
        NotNullToBooleanConverter,
        NullableDecimalToStringConverter,
        NullableDecimalToThousandSeparatorStringConverter,
        NullableIntToIntConverter,
        NullableIntToStringConverter,
        NullableLocalDateConverter,
        NullableMinutesToHourAndMinutesStringConverter,
        NullableNegatedDecimalToStringConverter,
        NullableDecimalToPercentStringConverter,
        NullableShortLocalTimeToNullableStringConverter,
        NullableShortLocalTimeToStringConverter,
        NullableShortLocalTimeToTimeSpanConverter,
        NullableShortTimeConverter,
        NullableStringToStringConverter,
        NullToBlankImageConverter,
        NullToBooleanConverter,
        NullToHiddenVisibilityConverter,
        NumberHasValueToHiddenVisibilityConverter,
        ObjectListMultiValueConverter,
        ObservableCollectionToSafeCollection,
        PriceItemTypeConverter,
        ResourcePriceCopyModeConverter,
        ShortLocalTimeToStringConverter,
        ShortTimeConverter,
        ShortTimeToMinutesConverter,
        StringLengthVisibilityConverter,
        SVGFromEnumConverter,
        TerminologyConverter,
        TimeTypeNotManual,
        VisibilityToAutoHeightConverter,
        VisibilityToStarHeightConverter,
        GridDataToDataConverter,
        GeometryPathToGeometryConverter,
        NullableMultipliedDecimalToStringConverter,
        BooleanToStarHeightConverter,
        NullableDecimalToStringMultiValueConverter,
        ZeroIntToEmptyStringConverter,
        FromMauiColorToSdDrawingColorConverter,
        /// <summary>
        /// This last member is 97; adding new members after it leaves every existing number
        /// unchanged.
        /// </summary>
        ShipmentRowViewModelGroupingGeometryConverter
    }


    /// <summary>
    /// Interface to be used for defining flow grids. Objects can also provide logic for defining whether a field (property)
    /// is read only or not.
    /// </summary>
    public interface FormFlowGridRowInterface
    {
        /// <summary>
        /// Only a getter is required, so an implementer may compute the value from other state.
        /// </summary>
        bool EmptyRow { get; }

        /// <summary>
        /// The property is identified by a string name, so callers and implementers must use the
        /// exact same spelling, and a renamed property no longer matches.
        /// </summary>
        bool IsPropertyReadOnly(string propertyName);
    }
}
