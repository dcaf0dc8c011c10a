/*
 * Formats an amount as a price string for a currency and a customer taken from three bound values.
 * It uses the object that Currencies.GetSingle returns, and the converter parameter picks the
 * price or tax form, with or without a symbol.
 */
using static Cyritia.Main.Common.Cache;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;
using System.Windows;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DecimalToPriceWithCurrencyConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Exactly three values are required, in the order amount (decimal), currency id
                // (int) and customer id (int). Any mismatch shows empty text.
                if (values.Length != 3 || values[0] == null)
                    return "";

                if (!(values[0] is decimal) || !(values[1] is int) || !(values[2] is int))
                    return "";

                decimal amount = (decimal)values[0];
                int currencyId = (int)values[1];
                int customerId = (int)values[2];
                // A zero currency id or customer id also shows empty text, without any lookup.
                if (currencyId == 0 || customerId == 0)
                    return "";

                if (parameter == null)
                    parameter = "Price";
                // A non-string parameter fails this cast, and the catch logs the error and returns
                // UnsetValue.
                string para = (string)parameter;

                switch (para)
                {
                    case "Tax": return Currencies.GetSingle(currencyId, customerId, true).GetPriceTaxString(amount);
                    case "PriceNoSymbol": return Currencies.GetSingle(currencyId, customerId, true).GetPriceStringNoSymbol(amount);
                    case "TaxNoSymbol": return Currencies.GetSingle(currencyId, customerId, true).GetPriceTaxStringNoSymbol(amount);
                    // "Price", a null parameter and any unknown text all end at GetPriceString.
                    case "Price":
                    default: return Currencies.GetSingle(currencyId, customerId, true).GetPriceString(amount);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
