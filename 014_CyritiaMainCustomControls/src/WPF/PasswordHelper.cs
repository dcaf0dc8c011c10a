/*
 * Makes PasswordBox.Password bindable through the attached Password property. With Attach true,
 * each PasswordChanged copies the box's text into Password. When Password changes from outside,
 * the new value is written into the box. IsUpdating is set around the copy from the box, so that
 * the resulting property change does not write the same text back into it.
 */
#region

using System.Windows;
using System.Windows.Controls;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WPF
{
	[CodeIsUsed]
	public static class PasswordHelper
	{
        /// <summary>
        /// Registered without two-way-by-default metadata, so a binding must state Mode=TwoWay to
        /// push typed text back to its source.
        /// </summary>
        public static readonly DependencyProperty PasswordProperty =
            DependencyProperty.RegisterAttached("Password",
            typeof(string), typeof(PasswordHelper), new FrameworkPropertyMetadata(string.Empty, OnPasswordPropertyChanged));
        
        public static readonly DependencyProperty AttachProperty =
            DependencyProperty.RegisterAttached("Attach", typeof(bool), typeof(PasswordHelper), new PropertyMetadata(false, Attach));

        /// <summary>
        /// Private per-box flag that is true only while PasswordChanged is copying the box's text
        /// into Password.
        /// </summary>
        private static readonly DependencyProperty IsUpdatingProperty =
           DependencyProperty.RegisterAttached("IsUpdating", typeof(bool), typeof(PasswordHelper));          


		public static void SetAttach(DependencyObject dp, bool value)
	    {
	        dp.SetValue(AttachProperty, value);
	    }

		public static bool GetAttach(DependencyObject dp)
		{
			return (bool)dp.GetValue(AttachProperty);
		}

		public static string GetPassword(DependencyObject dp)
		{
			return (string)dp.GetValue(PasswordProperty);
		}

		public static void SetPassword(DependencyObject dp, string value)
		{
			dp.SetValue(PasswordProperty, value);		
		}

		private static bool GetIsUpdating(DependencyObject dp)
		{
			return (bool) dp.GetValue(IsUpdatingProperty);
		}

		private static void SetIsUpdating(DependencyObject dp, bool value)
		{
			dp.SetValue(IsUpdatingProperty, value);
		}

		private static void OnPasswordPropertyChanged(DependencyObject sender,DependencyPropertyChangedEventArgs e)
		{
			var passwordBox = sender as PasswordBox;
		    // The handler is detached while the box is written, so the write does not re-enter
		    // PasswordChanged. It is re-attached afterwards, and removing it first keeps it from
		    // being added twice.
		    passwordBox.PasswordChanged -= PasswordChanged;

            if (!GetIsUpdating(passwordBox))
			{
				passwordBox.Password = (string)e.NewValue;
			}
		    passwordBox.PasswordChanged += PasswordChanged;
		}

		private static void Attach(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var passwordBox = sender as PasswordBox;

			if (passwordBox == null)
			{
				return;
			}
			// The handler is removed before any re-add, so toggling Attach does not subscribe
			// twice.
			if ((bool)e.OldValue)
			{
				passwordBox.PasswordChanged -= PasswordChanged;
			}

			if ((bool)e.NewValue)
			{
				passwordBox.PasswordChanged += PasswordChanged;
			}
		}

		private static void PasswordChanged(object sender, RoutedEventArgs e)
		{
			var password = (PasswordBox)sender;
			// The flag must be set before SetPassword, because SetPassword raises
			// OnPasswordPropertyChanged synchronously and would otherwise assign the text back to
			// the box.
			SetIsUpdating(password, true);
			SetPassword(password, password.Password);
			SetIsUpdating(password, false);
		}
	}
}
