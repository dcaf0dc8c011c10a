/*
 * Builds WPF FrameworkElementFactory trees for data-bound controls and returns them for use in a
 * template, plus small helpers that turn alignment codes into WPF alignments. Each Create method
 * makes one factory for a control type, copies any non-null FormFlow settings (mandatory, major
 * stop, exit-context major stop) onto it, and then sets or binds the control's data property. The
 * factories are only blueprints: no control exists until a template built from them is applied, so
 * every binding path resolves later against the realized element's DataContext. The class holds no
 * state, so calls can happen in any order. The resource pickers share one private helper that
 * appends a text box and status image pair to a WrapPanel.
 */
namespace Cyritia.Main.CustomControls.WPF
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Cyritia.Main.Common;
    using Cyritia.Main.CustomControls.Converters;
    using Cyritia.Main.CustomControls.WPF.RadGridColumns;
    using Cyritia.Main.Utility;
    using Cyritia.Main.Model.Tables;

    using Telerik.Windows.Controls;
    using Cyritia.Main.Common.GridColumns;
    using System.Windows.Controls.Primitives;

    public class FrameworkElementFactoryHelper
    {
        /// <summary>
        /// Maps an integer alignment code to a TextAlignment: 16 gives Left, 32 Center and 64
        /// Right. Any other value, including 0 or a combination such as 48, falls back to Left.
        /// </summary>
        public static TextAlignment GetTextAlignment(int OCC_Alignment)
        {
            switch (OCC_Alignment)
            {
                case 16:
                    return TextAlignment.Left;
                case 32:
                    return TextAlignment.Center;
                case 64:
                    return TextAlignment.Right;
                default:
                    return TextAlignment.Left;
            }
        }

        /// <summary>
        /// Same mapping as the integer overload but from the GAL_GeneralAlignment enum; any member
        /// other than the three handled ones yields Left.
        /// </summary>
        public static TextAlignment GetTextAlignment(GAL_GeneralAlignment GAL_Id)
        {
            switch (GAL_Id)
            {
                case GAL_GeneralAlignment.Left:
                    return TextAlignment.Left;
                case GAL_GeneralAlignment.GAL_Center:
                    return TextAlignment.Center;
                case GAL_GeneralAlignment.Right:
                    return TextAlignment.Right;
                default:
                    return TextAlignment.Left;
            }
        }

        /// <summary>
        /// Integer codes map the same way as in GetTextAlignment, but to HorizontalAlignment for
        /// layout rather than text flow; unknown codes give Left, so Stretch is never returned.
        /// </summary>
        public static HorizontalAlignment GetHorizontalAlignment(int OCC_Alignment)
        {
            switch (OCC_Alignment)
            {
                case 16:
                    return HorizontalAlignment.Left;
                case 32:
                    return HorizontalAlignment.Center;
                case 64:
                    return HorizontalAlignment.Right;
                default:
                    return HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Enum counterpart of the integer overload above; unmatched members default to Left.
        /// </summary>
        public static HorizontalAlignment GetHorizontalAlignment(GAL_GeneralAlignment GAL_Id)
        {
            switch (GAL_Id)
            {
                case GAL_GeneralAlignment.Left:
                    return HorizontalAlignment.Left;
                case GAL_GeneralAlignment.GAL_Center:
                    return HorizontalAlignment.Center;
                case GAL_GeneralAlignment.Right:
                    return HorizontalAlignment.Right;
                default:
                    return HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Builds a TextBlock factory; every ValueOrBinding argument may be null, in which case its
        /// property is left at the control default, except the margin, which is always applied.
        /// </summary>
        public static FrameworkElementFactory CreateTextBlock(ValueOrBinding<string> text, ValueOrBinding<string> alternativeText,
            ValueOrBinding<bool> mandatory, ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop, ValueOrBinding<TextAlignment> alignment, double margin = 4, ValueOrBinding<bool> enabled = null)
        {

            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(TextBlock));

            if (mandatory != null)
            {
                mandatory.SetValue(wp, FormFlow.MandatoryProperty);
            }

            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            if (alignment != null)
            {
                alignment.SetValue(wp, TextBlock.TextAlignmentProperty);
            }

            // The margin is uniform, so the default of 4 becomes a Thickness of 4 on the left,
            // top, right and bottom.
            wp.SetValue(TextBlock.MarginProperty, new Thickness(margin));

            if (enabled != null)
            {
                enabled.SetValue(wp, UIElement.IsEnabledProperty);
            }
            // When alternative text is given, the text is routed to TextAlternatorUtil's primary
            // and alternative attached properties instead of TextBlock.Text, and both carry their
            // own StringFormat; without alternative text, the text goes straight to TextProperty
            // and its StringFormat is not passed on.
            if (alternativeText != null)
            {
                alternativeText.SetValue(wp, TextAlternatorUtil.AlternativeTextProperty, stringFormat: alternativeText.StringFormat);
                if (text != null)
                {
                    text.SetValue(wp, TextAlternatorUtil.PrimaryTextProperty, stringFormat: text.StringFormat);
                }
            }
            else if (text != null)
            {
                text.SetValue(wp, TextBlock.TextProperty);
            }
            return wp;
        }

        /// <summary>
        /// Reuses CreateDatePicker, which already sets InputMode to DatePicker, and then overwrites
        /// that value; the factory keeps only the last value set for a property, so the picker
        /// shows time input only.
        /// </summary>
        public static FrameworkElementFactory CreateTimePicker(ValueOrBinding<string> value, ValueOrBinding<bool> mandatory, ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop)
        {
            FrameworkElementFactory wp = CreateDatePicker(value, mandatory, majorStop, exitContentMajorStop);
            wp.SetValue(RadDateTimePicker.InputModeProperty, InputMode.TimePicker);
            return wp;
        }

        /// <summary>
        /// Same reuse as CreateTimePicker, overwriting the input mode so the picker shows both the
        /// date and the time parts.
        /// </summary>
        public static FrameworkElementFactory CreateDateTimePicker(ValueOrBinding<string> value, ValueOrBinding<bool> mandatory, ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop)
        {
            FrameworkElementFactory wp = CreateDatePicker(value, mandatory, majorStop, exitContentMajorStop);
            wp.SetValue(RadDateTimePicker.InputModeProperty, InputMode.DateTimePicker);
            return wp;
        }

        /// <summary>
        /// Builds a RadDateTimePicker in date-only mode whose SelectedDate is bound to the given
        /// value.
        /// </summary>
        public static FrameworkElementFactory CreateDatePicker(ValueOrBinding<string> value, ValueOrBinding<bool> mandatory, ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(RadDateTimePicker));

            if (mandatory != null)
            {
                mandatory.SetValue(wp, FormFlow.MandatoryProperty);
            }

            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            if (value != null)
            {
                // The mode is written onto the caller's ValueOrBinding object itself, so the same
                // instance stays TwoWay if the caller reuses it; TwoWay lets a date picked in the
                // control flow back to the source.
                value.BindingMode = GridBindingMode.TwoWay;
                value.SetValue(wp, RadDateTimePicker.SelectedDateProperty);
            }

            wp.SetValue(RadDateTimePicker.InputModeProperty, InputMode.DatePicker);

            return wp;
        }

        /// <summary>
        /// Differs from CreateDatePicker only in passing the CancelTimeZone converter on the
        /// SelectedDate binding; the timezone and local-date handling lives in that converter, not
        /// here.
        /// </summary>
        public static FrameworkElementFactory CreateLocalDatePicker(ValueOrBinding<string> value, ValueOrBinding<bool> mandatory,
            ValueOrBinding<bool> majorStop, ValueOrBinding<bool> exitContentMajorStop)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(RadDateTimePicker));

            if (mandatory != null)
            {
                mandatory.SetValue(wp, FormFlow.MandatoryProperty);
            }
            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            if (value != null)
            {
                value.BindingMode = GridBindingMode.TwoWay;
                value.SetValue(wp, RadDateTimePicker.SelectedDateProperty, converter: Converters.CancelTimeZone);
            }

            wp.SetValue(RadDateTimePicker.InputModeProperty, InputMode.DatePicker);

            return wp;
        }

        /// <summary>
        /// Builds a plain TextBox that shows the value through a short-time converter; nullableTime
        /// picks the nullable converter variant, presumably for sources that may hold no time.
        /// </summary>
        public static FrameworkElementFactory CreateTimeTextBox(ValueOrBinding<string> value, ValueOrBinding<bool> mandatory,
            ValueOrBinding<bool> majorStop, ValueOrBinding<bool> exitContentMajorStop, bool nullableTime)
        {

            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(TextBox));

            if (mandatory != null)
            {
                mandatory.SetValue(wp, FormFlow.MandatoryProperty);
            }
            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            if (value != null)
            {
                if (nullableTime)
                {
                    value.SetValue(wp, TextBox.TextProperty, converter: Converters.NullableShortTimeConverter);
                }
                else
                {
                    value.SetValue(wp, TextBox.TextProperty, converter: Converters.ShortTimeConverter);
                }
            }

            return wp;
        }

        /// <summary>
        /// Counterpart of CreateTimeTextBox that chooses between the local-time-to-string
        /// converters instead; the rest of the setup is identical.
        /// </summary>
        public static FrameworkElementFactory CreateLocalTimeTextBox(ValueOrBinding<string> value, ValueOrBinding<bool> mandatory,
            ValueOrBinding<bool> majorStop, ValueOrBinding<bool> exitContentMajorStop, bool nullableTime)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(TextBox));

            if (mandatory != null)
            {
                mandatory.SetValue(wp, FormFlow.MandatoryProperty);
            }
            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            if (value != null)
            {
                if (nullableTime)
                {
                    value.SetValue(wp, TextBox.TextProperty, converter: Converters.NullableShortLocalTimeToStringConverter);
                }
                else
                {
                    value.SetValue(wp, TextBox.TextProperty, converter: Converters.ShortLocalTimeToStringConverter);
                }
            }

            return wp;
        }

        /// <summary>
        /// Builds an editable TextBox with a hard character limit, optional multi-line layout and
        /// optional auto-completion.
        /// </summary>
        public static FrameworkElementFactory CreateTextBox(ValueOrBinding<string> value, String autoCompleteBinding, int maxLength, ValueOrBinding<bool> mandatory,
            ValueOrBinding<bool> majorStop, ValueOrBinding<bool> exitContentMajorStop, bool multiLine, bool setSearchOnFocus)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(TextBox));

            // MaxLength is set without a check; WPF treats 0 as no limit and rejects negative
            // values.
            wp.SetValue(TextBox.MaxLengthProperty, maxLength);

            if (mandatory != null)
            {
                mandatory.SetValue(wp, FormFlow.MandatoryProperty);
            }
            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            // Multi-line mode sets the FormFlow flag and also wraps text and shows a vertical
            // scroll bar only when the text overflows.
            if (multiLine)
            {
                wp.SetValue(FormFlow.MultiLineProperty, true);
                wp.SetValue(TextBox.TextWrappingProperty, TextWrapping.Wrap);
                wp.SetValue(TextBoxBase.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            }

            if (value != null)
            {
                value.SetValue(wp, TextBox.TextProperty);
            }

            // The auto-complete provider is a binding path, resolved against the realized
            // TextBox's DataContext; null or empty skips the provider entirely.
            if (!String.IsNullOrEmpty(autoCompleteBinding))
            {
                Binding autoCompleteBindingBinding = new Binding(autoCompleteBinding);
                wp.SetBinding(AutoComplete.AutoCompleteProviderProperty, autoCompleteBindingBinding);
            }

            // Search on focus is only ever switched on here, never explicitly set to false, so
            // leaving it off keeps the AutoComplete default.
            if (setSearchOnFocus)
            {
                wp.SetValue(AutoComplete.SearchOnFocusProperty, true);
            }

            return wp;
        }

        /// <summary>
        /// Builds a ComboBox whose items come from the binding path and whose selection is tied to
        /// an Id-valued property.
        /// </summary>
        public static FrameworkElementFactory CreateComboBox(String binding, string selectedValueProperty,
            ValueOrBinding<bool> mandatory, ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop, String displayMemberPath = "Name", Converters? converter = null)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(ComboBox));

            if (mandatory != null)
            {
                mandatory.SetValue(wp, FormFlow.MandatoryProperty);
            }

            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            // Items pass through ObservableCollectionToSafeCollection before reaching ItemsSource,
            // so the combo box sees the converter's output rather than the source collection.
            wp.SetBinding(ComboBox.ItemsSourceProperty, new Binding()
            {
                Path = new PropertyPath(binding),
                Converter = new ObservableCollectionToSafeCollection()
            });
            // With synchronization off, selecting an item does not move the CurrentItem of the
            // collection view, so several combo boxes over the same collection can hold different
            // selections.
            wp.SetValue(ComboBox.IsSynchronizedWithCurrentItemProperty, false);
            wp.SetValue(ComboBox.DisplayMemberPathProperty, displayMemberPath);
            // Items are displayed by displayMemberPath (Name by default) but identified by their
            // Id property, so the bound selected value is an Id, not the item itself.
            wp.SetValue(ComboBox.SelectedValuePathProperty, "Id");

            // The optional converter enum is resolved by ConverterUtil.GetConverter, which
            // receives null when the caller gives no converter.
            Binding selectedValue = new Binding(selectedValueProperty)
            {
                Converter = ConverterUtil.GetConverter(converter)
            };

            // The selection is bound through the ComboBoxUtil attached property rather than
            // ComboBox.SelectedValueProperty.
            wp.SetBinding(ComboBoxUtil.SelectedValueProperty, selectedValue);
            selectedValue.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;

            return wp;
        }

        /// <summary>
        /// Builds an Image whose source, tooltip, visibility and click command are each bound only
        /// when their path is supplied; width and height are set only when given.
        /// </summary>
        public static FrameworkElementFactory CreateImage(String binding, String bindingToolTip, String bindingVisibility, double? width, double? height,
            String clickCommand, Type clickCommandSource, String clickCommandParameter)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(Image));

            wp.SetValue(Image.MarginProperty, new Thickness(0, 0, 0, 0));

            if (width != null)
            {
                wp.SetValue(Image.WidthProperty, width.Value);
            }
            if (height != null)
            {
                wp.SetValue(Image.HeightProperty, height.Value);
            }

            if (!String.IsNullOrEmpty(binding))
            {
                // The source path yields an enum value that ImageFromEnumConverter turns into the
                // picture shown.
                wp.SetBinding(Image.SourceProperty, new Binding(binding)
                {
                    Converter = new ImageFromEnumConverter()
                });
            }
            if (!String.IsNullOrEmpty(bindingToolTip))
            {
                wp.SetBinding(Image.ToolTipProperty, new Binding(bindingToolTip));
            }

            if (!String.IsNullOrEmpty(bindingVisibility))
            {
                // The visibility path must yield a boolean; BooleanToHiddenVisibilityConverter
                // maps it so the image can be hidden without removing it.
                Binding visible = new Binding(bindingVisibility)
                {
                    Converter = new BooleanToHiddenVisibilityConverter()
                };
                wp.SetBinding(Image.VisibilityProperty, visible);
            }

            if (!String.IsNullOrEmpty(clickCommand))
            {
                Binding clickCommandBinding = new Binding(clickCommand);
                // With a source type, the command is looked up on the nearest ancestor of that
                // type (ancestor level 1), for example a command on the owning view rather than on
                // the row object; without one, the path resolves against the image's DataContext.
                if (clickCommandSource != null)
                {
                    clickCommandBinding.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, clickCommandSource, 1);
                }
                wp.SetBinding(ImageUtils.MouseDownCommandProperty, clickCommandBinding);
            }
            if (clickCommandParameter != null)
            {
                Binding clickCommandParameterBinding = new Binding(clickCommandParameter);
                wp.SetBinding(ImageUtils.MouseDownCommandParameterProperty, clickCommandParameterBinding);
            }

            return wp;
        }

        /// <summary>
        /// Builds a CheckBox bound to the path held in the ValueOrBinding; only its Binding path
        /// and optional BindingMode are used, not a fixed value.
        /// </summary>
        public static FrameworkElementFactory CreateCheckbox(ValueOrBinding<String> binding,
            ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(CheckBox));

            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            if (binding != null)
            {
                Binding bindingObj = new Binding(binding.Binding);
                if (binding.BindingMode != null)
                {
                    // The nullable GridBindingMode is cast straight to BindingMode, so the
                    // conversion goes by the enum's underlying value; with no mode the binding
                    // keeps its default.
                    bindingObj.Mode = (BindingMode)binding.BindingMode;
                }
                // PropertyChanged pushes each tick or untick to the source at once instead of
                // waiting for the CheckBox to lose focus.
                bindingObj.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                wp.SetBinding(CheckBox.IsCheckedProperty, bindingObj);
            }

            return wp;
        }

        //workarround if we want to tell it BindingMode.TwoWay
        public static FrameworkElementFactory CreateCheckbox(String binding,
            ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(CheckBox));

            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            if (binding != "")
            {
                Binding bindingObj = new Binding(binding);
                bindingObj.Mode = BindingMode.TwoWay;
                bindingObj.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                wp.SetBinding(CheckBox.IsCheckedProperty, bindingObj);
            }
            return wp;
        }

        /// <summary>
        /// Builds a Button whose content, command and tooltip are each applied through their
        /// ValueOrBinding when not null; a null command leaves the button without any action.
        /// </summary>
        public static FrameworkElementFactory CreateButton(ValueOrBinding<String> content, ValueOrBinding<String> command, ValueOrBinding<String> tooltip,
            ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(Button));
            if (majorStop != null)
            {
                majorStop.SetValue(wp, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wp, FormFlow.ExitContextMajorStopProperty);
            }

            if (content != null)
            {
                content.SetValue(wp, Button.ContentProperty);
            }
            if (command != null)
            {
                command.SetValue(wp, Button.CommandProperty);
            }
            if (tooltip != null)
            {
                tooltip.SetValue(wp, Button.ToolTipProperty);
            }

            return wp;
        }

        /// <summary>
        /// Appends one text box and status image pair to the panel factory wp; it adds children and
        /// returns nothing, so it can run several times on the same panel.
        /// </summary>
        private static void InnerCreateResourcePicker(FrameworkElementFactory wp, String binding, String autoCompleteBinding,
            String bindingStatusImage, String contextMenu, String bindingContextMenuTag, ValueOrBinding<bool> mandatory, ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop, ValueOrBinding<bool> enabled = null)
        {
            FrameworkElementFactory wpTextBox = new FrameworkElementFactory(typeof(TextBox));
            // The minimum width of 50 keeps the text box usable while it is empty inside a
            // WrapPanel.
            wpTextBox.SetValue(TextBox.MinWidthProperty, 50.0);

            if (mandatory != null)
            {
                mandatory.SetValue(wpTextBox, FormFlow.MandatoryProperty);
            }
            if (majorStop != null)
            {
                majorStop.SetValue(wpTextBox, FormFlow.MajorStopProperty);
            }
            if (exitContentMajorStop != null)
            {
                exitContentMajorStop.SetValue(wpTextBox, FormFlow.ExitContextMajorStopProperty);
            }

            // Only an empty string skips the text binding; PropertyChanged pushes every keystroke
            // to the source instead of waiting for focus loss.
            if (binding != "")
            {
                Binding bindingObj = new Binding(binding);
                bindingObj.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                wpTextBox.SetBinding(TextBox.TextProperty, bindingObj);
            }

            if (autoCompleteBinding != "")
            {
                Binding autoCompleteBindingBinding = new Binding(autoCompleteBinding);
                wpTextBox.SetBinding(AutoComplete.AutoCompleteProviderProperty, autoCompleteBindingBinding);
            }

            wp.AppendChild(wpTextBox);

            // The status image is a fixed 16 by 16 icon placed 3 units to the right of the text
            // box.
            FrameworkElementFactory wpStatusImage = new FrameworkElementFactory(typeof(Image));
            wpStatusImage.SetValue(FrameworkElement.MarginProperty, new Thickness(3, 0, 0, 0));
            wpStatusImage.SetValue(FrameworkElement.WidthProperty, 16.0);
            wpStatusImage.SetValue(FrameworkElement.HeightProperty, 16.0);
            // Unlike the other optional paths, the status image path is always bound, with the
            // enum value turned into a picture by ImageFromEnumConverter.
            Binding bindingStatusImageObj = new Binding(bindingStatusImage)
            {
                Converter = new ImageFromEnumConverter()
            };
            wpStatusImage.SetBinding(Image.SourceProperty, bindingStatusImageObj);
            // The Tag carries the bound object so the context menu opened from the image can reach
            // it.
            if (!String.IsNullOrEmpty(bindingContextMenuTag))
            {
                wpStatusImage.SetBinding(FrameworkElement.TagProperty, new Binding(bindingContextMenuTag));
            }

            // The enabled flag is applied to both controls so the text box and its status image
            // are enabled or disabled together.
            if (enabled != null)
            {
                enabled.SetValue(wpTextBox, UIElement.IsEnabledProperty);
                wpStatusImage.SetValue(UIElement.IsEnabledProperty, new Binding(enabled.Binding));
            }

            // The context menu is a dynamic resource reference keyed by the contextMenu string, so
            // it is looked up by key from the realized image's resources and follows later changes
            // to that resource.
            wpStatusImage.SetResourceReference(FrameworkElement.ContextMenuProperty, contextMenu);

            wp.AppendChild(wpStatusImage);
        }


        /// <summary>
        /// Wraps a single text box and status image pair in a WrapPanel and passes every argument,
        /// including enabled, through unchanged.
        /// </summary>
        public static FrameworkElementFactory CreateResourcePicker(String binding, String autoCompleteBinding,
            String bindingStatusImage, String contextMenu, String bindingContextMenuTag, ValueOrBinding<bool> mandatory, ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop, ValueOrBinding<bool> enabled = null)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(WrapPanel));
            InnerCreateResourcePicker(wp, binding, autoCompleteBinding, bindingStatusImage, contextMenu, bindingContextMenuTag,
                mandatory, majorStop, exitContentMajorStop, enabled);

            return wp;
        }

        /// <summary>
        /// Builds up to three picker pairs in one WrapPanel from a single base path; each pair's
        /// paths are formed by appending a fixed member name to that base.
        /// </summary>
        public static FrameworkElementFactory CreateCompleteResourcePicker(String binding, ValueOrBinding<bool> mandatory, ValueOrBinding<bool> majorStop,
            ValueOrBinding<bool> exitContentMajorStop, bool showSecondaryResource, bool showTrailer)
        {
            FrameworkElementFactory wp = new FrameworkElementFactory(typeof(WrapPanel));
            // For a binding of "Row", this pair binds Row.ResourceEditorCode,
            // Row.AutoCompleteResource and Row.ResourceEditorCodeStatusImage, uses the
            // ResourceContextMenu resource and tags the image with Row itself; no enabled value is
            // passed, so these pairs keep the default.
            InnerCreateResourcePicker(wp, binding + ".ResourceEditorCode", binding + ".AutoCompleteResource", binding + ".ResourceEditorCodeStatusImage", "ResourceContextMenu", binding,
                mandatory, majorStop, exitContentMajorStop);

            // The secondary pair is appended after the primary one, so the WrapPanel lays it out
            // next in line, wrapping when space runs out.
            if (showSecondaryResource)
            {
                InnerCreateResourcePicker(wp, binding + ".SecondaryResourceEditorCode", binding + ".AutoCompleteSecondaryResource", binding + ".SecondaryResourceEditorCodeStatusImage", "SecondaryResourceContextMenu", binding,
                mandatory, majorStop, exitContentMajorStop);
            }

            // The trailer pair comes last, after any secondary pair, and follows the same path
            // pattern with the Trailer member names.
            if (showTrailer)
            {
                InnerCreateResourcePicker(wp, binding + ".TrailerEditorCode", binding + ".AutoCompleteTrailer", binding + ".TrailerEditorCodeStatusImage", "TrailerContextMenu", binding,
                mandatory, majorStop, exitContentMajorStop);
            }

            return wp;
        }
    }
}
