/*
 * A combo box of predefined date ranges that drives a pair of date pickers. Picking a range writes
 * its span into both pickers and raises DateSelected, while editing either picker switches the
 * combo to the Custom entry. SettingDates and SettingCombo guard the two directions: dates written
 * by SetDates do not reselect Custom, and the Custom selection made by DateChanged does not
 * rewrite the dates. The last custom span is saved when leaving Custom for a preset and restored
 * when Custom is chosen again.
 */
using Cyritia.Main.Utility;
using System;
using DSRange = Cyritia.Main.Utility.DateSelection.Ranges;
using DTTerminology = Cyritia.Main.Common.TerminologyProvider;

namespace Cyritia.Main.CustomControls
{
	public class ComboboxDateSelection : ImprovedComboBox
	{

		/// <summary>
		/// Reads the selected entry's ItemId as a range, or None when nothing is selected. The
		/// setter raises DateModeChanging so SetDates skips DateSelected during this programmatic
		/// change.
		/// </summary>
		public DSRange DateMode
		{
			get
			{
				if (this.SelectedItem == null)
					return DSRange.None;
				else
					return (DSRange)this.SelectedItem.ItemId;
			}
			set
			{
				if (DesignMode)
					return;

				DateModeChanging = true;
				CboItem.SelectInCombobox(this, (int)value);
				DateModeChanging = false;
			}
		}

		private ImprovedDatePicker mdtpFromDatePicker;

		public ImprovedDatePicker FromDatePicker
		{
			get => mdtpFromDatePicker;
			set
			{
				mdtpFromDatePicker = value;

				if (value != null)
					mdtpFromDatePicker.ValueChanged += mdtpDatePickerFrom_ValueChanged;

				// Runs only when the other picker is already assigned, so the span is written once
				// both are present, in either assignment order.
				if (!DesignMode && mdtpToDatePicker != null)
					SetDates();
			}
		}

		private ImprovedDatePicker mdtpToDatePicker;

		public ImprovedDatePicker ToDatePicker
		{
			get => mdtpToDatePicker;
			set
			{
				mdtpToDatePicker = value;

				if (value != null)
					mdtpToDatePicker.ValueChanged += mdtpDatePicker_ValueChanged;

				if (!DesignMode && mdtpFromDatePicker != null)
					SetDates();
			}
		}

		bool SettingDates = false;
		bool SettingCombo = false;
		bool CustomSelected = false;

		bool DateModeChanging = false;

		Cyritia.Main.Utility.DateSelection.DateSpan LastCustomSelected;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (DesignMode)
				return;

			SetDates();

			base.OnSelectedIndexChanged(e);
		}

		private void mdtpDatePicker_ValueChanged(object sender, EventArgs e)
		{
			DateChanged();
		}

		private void mdtpDatePickerFrom_ValueChanged(object sender, EventArgs e)
		{
			{
				// A user change to From is copied into To, which raises To's ValueChanged as well.
				// While SetDates writes the pickers, SettingDates is set and this copy is skipped.
				if (!SettingDates && mdtpFromDatePicker != null && mdtpToDatePicker != null)
					mdtpToDatePicker.Value = mdtpFromDatePicker.Value;
				DateChanged();
			}
		}

		private void SetDates()
		{
			Cyritia.Main.Utility.DateSelection.DateSpan DateSpan = null;

			if (SettingCombo || SelectedItem == null)
				return;

			SettingDates = true;

			if (SelectedItem.ItemId == (int)DSRange.Custom)
			{
				SetCustomSelected();
				SettingDates = false;
				CustomSelected = true;
				return;
			}

			// Leaving Custom for a preset: the picker dates are kept so that choosing Custom again
			// restores them.
			if (CustomSelected)
			{
				CustomSelected = false;
				if (mdtpFromDatePicker == null | mdtpToDatePicker == null)
					LastCustomSelected = null;
				else
					LastCustomSelected = new Cyritia.Main.Utility.DateSelection.DateSpan() { DateFrom = mdtpFromDatePicker.Value, DateTo = mdtpToDatePicker.Value };
			}

			// A null span leaves the pickers unchanged and raises no event.
			DateSpan = Cyritia.Main.Utility.DateSelection.GetDateSpan((DateSelection.Ranges)SelectedItem.ItemId);

			if (DateSpan != null)
			{
				if (mdtpFromDatePicker != null) mdtpFromDatePicker.Value = DateSpan.DateFrom;

				if (mdtpToDatePicker != null) mdtpToDatePicker.Value = DateSpan.DateTo;

				if (!DateModeChanging && DateSelected != null)
					DateSelected();
			}

			SettingDates = false;
		}

		private void SetCustomSelected()
		{
			if (LastCustomSelected == null) return;

			if (mdtpFromDatePicker != null) mdtpFromDatePicker.Value = LastCustomSelected.DateFrom;

			if (mdtpToDatePicker != null) mdtpToDatePicker.Value = LastCustomSelected.DateTo;
		}

		private void DateChanged()
		{
			if (SettingDates)
				return;

			SettingCombo = true;

			CustomSelected = true;
			CboItem.SelectInCombobox(this, (int)DSRange.Custom);

			SettingCombo = false;
		}

		public ComboboxDateSelection()
		{
			try
			{
				// Without a loaded terminology the combo stays empty.
				if (DTTerminology.Default?.Terminology == null)
					return;
				bool FirstItem = true;
				int itemIndex = 0;

				// Each range becomes an entry whose ItemId is the range value; only the first is
				// flagged default and selected.
				Items.Clear();

				foreach (var range in DateSelection.GetRanges())
				{
					itemIndex = Items.Add(new CboItem(DTTerminology.GetTerminology(range.Text), (int)range.Range, 0, FirstItem, true));
					if (FirstItem)
					{
						SelectedIndex = itemIndex;
						FirstItem = false;
					}
				}
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
			}
		}

		public event DateSelectedEventHandler DateSelected;

		public delegate void DateSelectedEventHandler();
	}
}
