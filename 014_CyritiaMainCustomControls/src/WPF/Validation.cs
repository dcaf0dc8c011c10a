/*
 * Checks a subtree of WPF elements for validation errors. For each element, Validator pushes every
 * bound local property value back to its source so binding validation runs. It then recurses
 * through logical children, through the visual children of items controls, and through DataGrid
 * rows that implement IDataErrorInfo. Each failing element or row can be recorded as a
 * ValidationError that pairs the element with a message.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;


namespace Cyritia.Main.CustomControls.WPF
{
    public class ValidationError
    {
        public DependencyObject Control
        {
            get;
            set;
        }

        public string Error
        {
            get;
            set;
        }

        public ValidationError(DependencyObject control, string error)
        {
            Control = control;

            Error = error;
        }

        /// <summary>
        /// The message comes from the first of the control's current validation errors, or is an
        /// empty string when the control has none.
        /// </summary>
        public ValidationError(DependencyObject control)
        {
            Control = control;

            if (Validation.GetHasError(control))
            {
                Error = Validation.GetErrors(control)[0].ErrorContent.ToString();
            }
            else
            {
                Error = "";
            }
        }
    }

    public static class Validator
    {
        public static bool ValidateBindings(DependencyObject control)
        {
            var result = true;

            // Only properties that have a local value on this control are enumerated.
            var localValueEnumerator = control.GetLocalValueEnumerator();
            while (localValueEnumerator.MoveNext())
            {
                var localValue = localValueEnumerator.Current;
                if (BindingOperations.IsDataBound(control, localValue.Property))
                {
                    var be = BindingOperations.GetBindingExpression(control, localValue.Property);
                    if (be != null)
                    {
                        // UpdateSource writes the current target value to the source, so
                        // validating also commits pending edits. The binding's validation rules
                        // then set HasError.
                        be.UpdateSource();
                        if (be.HasError)
                        {
                            // The loop keeps going after a failure so every bound property is
                            // still pushed to its source.
                            result = false;
                        }
                    }
                }
            }

            return result;
        }

        public static bool IsValid(DependencyObject control, List<ValidationError> invalidItems)
        {
            var result = ValidateBindings(control);

            if (!result && invalidItems != null)
            {
                // Each failing element adds one entry built from its first error, even if several
                // of its bindings failed.
                invalidItems.Add(new ValidationError(control));
            }

            foreach (var child in LogicalTreeHelper.GetChildren(control))
            {
                if (child is DependencyObject &&
                    !IsValid((DependencyObject)child, invalidItems))
                {
                    result = false;
                }
            }

            if (control is ItemsControl)
            {
                // For items controls the visual children are searched too, which reaches generated
                // item containers that are not logical children.
                for (var i = 0; i < VisualTreeHelper.GetChildrenCount(control); i++)
                {
                    if (!IsValid(VisualTreeHelper.GetChild(control, i), invalidItems))
                    {
                        result = false;
                    }
                }
            }

            var dataGrid = control as DataGrid;
            if (dataGrid != null)
            {
                if (dataGrid.ItemsSource != null)
                {
                    foreach (var item in dataGrid.ItemsSource)
                    {
                        var data = item as IDataErrorInfo;
                        if (data != null)
                        {
                            // Row errors always count as failures; they are collected only when
                            // invalidItems is supplied.
                            if (!string.IsNullOrEmpty(data.Error))
                            {
                                if (invalidItems != null)
                                {
                                    // Each erroneous row adds its own entry, and every entry
                                    // points at the grid. For example, 3 rows with 2 errors give
                                    // two entries, both with Control set to the grid.
                                    invalidItems.Add(new ValidationError(control, data.Error));
                                }
                                result = false;
                            }
                        }
                    }
                }
            }

            // The result is false if this element, any descendant or any grid row failed.
            return result;
        }
    }
}
