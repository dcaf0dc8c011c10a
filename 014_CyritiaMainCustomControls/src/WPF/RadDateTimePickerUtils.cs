/*
 * Lets a RadDateTimePicker accept any text that DateTime.TryParse understands under the current
 * culture. Setting ParseDateTimeValue true subscribes a shared listener through a weak event
 * manager. Each ParseDateTimeValue event is routed to a handler that sets e.Result when parsing
 * succeeds and otherwise leaves the picker's own result untouched.
 */
using System;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace Cyritia.Main.CustomControls.WPF
{
    [CodeIsUsed]
    public class RadDateTimePickerUtils : IWeakEventListener
    {
        /// <summary>
        /// One listener instance serves every picker; it holds no per-picker state.
        /// </summary>
        private static readonly RadDateTimePickerUtils _handler = new RadDateTimePickerUtils();

        public static readonly DependencyProperty ParseDateTimeValueProperty =
            DependencyProperty.RegisterAttached("ParseDateTimeValue", typeof(bool), typeof(RadDateTimePickerUtils), new PropertyMetadata(false, OnParseDateTimeValuePropertyChanged));
		public static bool GetParseDateTimeValue(DependencyObject d)
		{
			return (bool) d.GetValue(ParseDateTimeValueProperty);
		}

		public static void SetParseDateTimeValue(DependencyObject d, bool value)
		{
			d.SetValue(ParseDateTimeValueProperty, value);
		}

		private static void OnParseDateTimeValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Only a change to true subscribes; other targets than RadDateTimePicker are ignored.
			if ((bool) e.NewValue)
			{
				var lv = d as RadDateTimePicker;
				if (lv == null)
				{
					return;
				}
				ParseDateTimeValueWeakEventManager.AddListener(lv, _handler);
			}
		}

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(ParseDateTimeValueWeakEventManager))
            {
                radDateTimePicker_ParseDateTimeValue(sender, e as ParseDateTimeEventArgs);
            }
            return true;
        }

		private static void radDateTimePicker_ParseDateTimeValue(object sender, ParseDateTimeEventArgs e)
		{
			try
			{
				var dtp = sender as RadDateTimePicker;
				if (dtp == null)
				{
					return;
				}

				DateTime dt;
				// TryParse uses the current culture, so the same text can give different values on
				// differently configured machines. Text that fails to parse leaves e.Result as the
				// picker set it.
				if (e.TextToParse != null && DateTime.TryParse(e.TextToParse.ToString(), out dt))
				{
					e.Result = dt;
				}
			}
			catch (Exception ex)
			{
				// Exceptions during parsing are logged and swallowed, leaving the picker's own
				// result in place.
				Util.LogError(ex);
			}
		}
	}
}
