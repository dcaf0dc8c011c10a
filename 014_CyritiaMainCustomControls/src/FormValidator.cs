using System;
using System.Collections;
using System.Windows.Forms;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls
{
    /// <summary>
    /// This is the begining of an attempt to make a generic validation class that an engineer
    /// can use to do ad hoc validation or to run a batch validation rule.  Just throw a control
    /// its type and string to show if there is an error or other, and this will take care of
    /// showing the user what they did incorrectly.
    /// This will allow us to handle validations on our generic objects and we will all be
    /// forced to maintain and use the same set of rules when creating our documents.
    /// There are obtuse ways to do it, but really its as easy and flexible to just add another control
    /// type here, and then just set the type param in code to change the type of control to validate.
    /// We should be able to use this for most projects as we run into them.
    /// </summary>	 
    public class FormValidator : IDisposable
    {
        #region "PRIVATES"
        readonly ErrorProvider mValidation = new ErrorProvider();
        readonly ArrayList mErrors = new ArrayList();
        #endregion
        /// <summary>
        /// Just a list of the diff types of validation that we want to use in this control.
        /// </summary>
        public enum ValidationTypes
        {
            /// <summary>
            /// Will find any control that is EMPTY.  Checks for TextBoxes and the
            /// implemented richTextBox that I put in.  But, just pass the control as a textbox when
            /// you are using the richTextBox.
            /// </summary>
            Empty,
            /// <summary>
            /// Yep, just look for a valid email address format.
            /// </summary>
            EmailAddress,
            /// <summary>
            /// Must SELECT an item from the drop down to show that value in the database, if not 
            /// selected, then we should throw an error object.
            /// </summary>
            ComboBoxItemSelected,
            /// <summary>
            /// Numeric means that the user has entered a contiguous numerical series in the text box or not enterd any text.
            /// This does not look for emptiness, just for non numbers as defined by calling some Globals to do that checking.
            /// </summary>
            Numeric,
            /// <summary>
            /// Just checks for the standard ZipCode Format.
            /// We could have it kick in on different formats later if we wish to do some i18n.
            /// </summary>
            ZipCodeFormat,
            /// <summary>
            /// You guessed it, looks for emptiness, that is NO TEXT in the box, but were looking for number.
            /// </summary>
            EmptyNumeric,
            /// <summary>
            /// Must select an item and the item id must not be zero.
            /// </summary>
            ComboBoxItemSelectedAndIdNotZero,
            /// <summary>
            /// Is the textbox empty or is the format ZipCodeFormat.
            /// </summary>
            ZipCodeFormatEmpty,
            /// <summary>
            /// Value must be positive numeric
            /// or empty for do not check
            /// </summary>
            NumericPositive,
            /// <summary>
            /// Value must be greater than 0
            /// </summary>
            NumericGreaterThanZero
        }
        /// <summary>
        /// Looks up the message text for the type and runs the full check, returning its result.
        /// </summary>
        public bool ValidateItem(Control c, ValidationObject o, ValidationTypes type)
        {
            string errStr = null;
            switch (type)
            {
                case ValidationTypes.ComboBoxItemSelected:
                    errStr = TerminologyProvider.GetTerminology("VAL_VAL_ComboboxMissing");
                    break;
                case ValidationTypes.EmailAddress:
                    errStr = TerminologyProvider.GetTerminology("VAL_VAL_EmailFormat");
                    break;
                case ValidationTypes.Empty:
                    errStr = TerminologyProvider.GetTerminology("VAL_VAL_TextMissing");
                    break;
                case ValidationTypes.EmptyNumeric:
                    errStr = TerminologyProvider.GetTerminology("VAL_VAL_NumberMissing");
                    break;
                case ValidationTypes.Numeric:
                case ValidationTypes.NumericPositive:
                case ValidationTypes.NumericGreaterThanZero:
                    errStr = TerminologyProvider.GetTerminology("VAL_VAL_NumberFormat");
                    break;
                case ValidationTypes.ZipCodeFormat:
                    errStr = TerminologyProvider.GetTerminology("VAL_VAL_ZipCodeFormat");
                    break;
                case ValidationTypes.ZipCodeFormatEmpty:
                    errStr = TerminologyProvider.GetTerminology("VAL_VAL_ZipCodeFormatEmpty");
                    break;
                case ValidationTypes.ComboBoxItemSelectedAndIdNotZero:
                    errStr = TerminologyProvider.GetTerminology("VAL_VAL_ComboboxMissing");
                    break;
            }
            // Default messages come from terminology keys; both combo box types share the same
            // key.
            return ValidateItem(c, o, type, errStr);
        }
        /// <summary>
        /// This is the overall method of validation.  Just pass it a control Minimum, and we can show this to the 
        /// user with an error provider.  If you want an errorprovider in the form, just pass it a textBox
        /// or any type of control to validate, and if that is all that you pass, then you will just get an 
        /// error provider saying that the object is empty.  If you want to customize the error message, then
        /// you just have to add the string.
        /// </summary>
        public bool ValidateItem(Control c, ValidationObject o, ValidationTypes type,
                                 string errStr)
        {
            TextBox t;
            ComboBox cb;

            // Each failing branch sets the error icon, records the control only if no earlier
            // error exists, and returns false before RemoveError, so the icon stays until a later
            // pass succeeds.
            switch (type)
            {
                case ValidationTypes.Empty:
                    // Any other control type falls through both checks and counts as valid,
                    // clearing its error.
                    if (c is TextBox)
                    {
                        t = (TextBox)c;
                        if (t.Text.Trim() == "")
                        {
                            AddError(t, errStr);
                            if (!o.ErrorFound)
                            {
                                o.Control = c;
                                o.ErrorFound = true;
                                o.ErrorString = errStr;
                            }
                            return false;
                        }
                    }
                    // Checked separately because RichTextBox does not derive from TextBox, so the
                    // first test never matches it.
                    if (c is RichTextBox)
                    {
                        if (((RichTextBox)c).Text.Trim() == "")
                        {
                            AddError(c, errStr);
                            if (!o.ErrorFound)
                            {
                                o.Control = c;
                                o.ErrorFound = true;
                                o.ErrorString = errStr;
                            }
                            return false;
                        }
                    }
                    break;
                case ValidationTypes.EmptyNumeric:
                    // Uses Control.Text, so this works for any control type, unlike the cases that
                    // cast to TextBox.
                    if (c.Text.Trim() == "")
                    {
                        AddError(c, errStr);
                        if (!o.ErrorFound)
                        {
                            o.Control = c;
                            o.ErrorFound = true;
                            o.ErrorString = errStr;
                        }
                        return false;
                    }
                    else
                    {
                        if (!Util.IsNumeric(c.Text.Trim()))
                        {
                            AddError(c, errStr);
                            if (!o.ErrorFound)
                            {
                                o.Control = c;
                                o.ErrorFound = true;
                                o.ErrorString = errStr;
                            }
                            return false;
                        }
                    }
                    break;
                case ValidationTypes.EmailAddress:
                    // Direct cast: passing a non-TextBox throws InvalidCastException instead of
                    // returning false.
                    t = (TextBox)c;
                    if (!Util.CheckEmailFormat(t.Text))
                    {
                        AddError(t, errStr);
                        if (!o.ErrorFound)
                        {
                            o.Control = c;
                            o.ErrorFound = true;
                            o.ErrorString = errStr;
                        }
                        return false;
                    }
                    break;
                case ValidationTypes.ComboBoxItemSelected:
                    cb = (ComboBox)c;
                    // SelectedIndex is -1 when nothing is selected, including an empty list.
                    if (cb.SelectedIndex == -1)
                    {
                        AddError(cb, errStr);
                        if (!o.ErrorFound)
                        {
                            o.Control = c;
                            o.ErrorFound = true;
                            o.ErrorString = errStr;
                        }
                        return false;
                    }
                    break;

                case ValidationTypes.ComboBoxItemSelectedAndIdNotZero:
                    cb = (ComboBox)c;
                    if (cb.SelectedIndex == -1)
                    {
                        AddError(cb, errStr);
                        if (!o.ErrorFound)
                        {
                            o.Control = c;
                            o.ErrorFound = true;
                            o.ErrorString = errStr;
                        }
                        return false;
                    }
                    // The index check must come first; with no selection SelectedItem is null and
                    // this cast would throw. Items must be ImprovedComboBoxItem or the cast
                    // throws.
                    if (((ImprovedComboBoxItem)cb.SelectedItem).ItemId == 0)
                    {
                        AddError(cb, errStr);
                        if (!o.ErrorFound)
                        {
                            o.Control = c;
                            o.ErrorFound = true;
                            o.ErrorString = errStr;
                        }
                        return false;
                    }
                    break;
                case ValidationTypes.Numeric:
                    t = (TextBox)c;
                    // Empty or whitespace-only text is accepted; use EmptyNumeric to require a
                    // value.
                    if (t.Text.Trim() != "")
                        if (!Util.IsNumeric(t.Text.Trim()))
                        {
                            AddError(t, errStr);
                            if (!o.ErrorFound)
                            {
                                o.Control = c;
                                o.ErrorFound = true;
                                o.ErrorString = errStr;
                            }
                            return false;
                        }
                    break;
                case ValidationTypes.NumericPositive:
                    t = (TextBox)c;
                    if (t.Text.Trim() != "")
                        if (!Util.IsNumeric(t.Text.Trim()) || Convert.ToDouble(t.Text.Trim()) < 0)
                        {
                            AddError(t, errStr);
                            if (!o.ErrorFound)
                            {
                                o.Control = c;
                                o.ErrorFound = true;
                                o.ErrorString = errStr;
                            }
                            return false;
                        }
                    break;
                case ValidationTypes.NumericGreaterThanZero:
                    t = (TextBox)c;
                    if (t.Text.Trim() != "")
                        if (!Util.IsNumeric(t.Text.Trim()) || Convert.ToDouble(t.Text.Trim()) <= 0)
                        {
                            AddError(t, errStr);
                            if (!o.ErrorFound)
                            {
                                o.Control = c;
                                o.ErrorFound = true;
                                o.ErrorString = errStr;
                            }
                            return false;
                        }
                    break;
                case ValidationTypes.ZipCodeFormat:
                    t = (TextBox)c;
                    // Untrimmed text is checked here, unlike the numeric cases.
                    if (!Util.CheckZipCodeFormat(t.Text))
                    {
                        AddError(t, errStr);
                        if (!o.ErrorFound)
                        {
                            o.Control = c;
                            o.ErrorFound = true;
                            o.ErrorString = errStr;
                        }
                        return false;
                    }
                    break;
                case ValidationTypes.ZipCodeFormatEmpty:
                    t = (TextBox)c;

                    // The non-short-circuit | calls CheckZipCodeFormat even on empty text; either
                    // condition failing marks the error.
                    if (t.Text == "" | !Util.CheckZipCodeFormat(t.Text))
                    {
                        AddError(t, errStr);
                        if (!o.ErrorFound)
                        {
                            o.Control = c;
                            o.ErrorFound = true;
                            o.ErrorString = errStr;
                        }
                        return false;
                    }
                    break;
                default:
                    // Unknown types return true without clearing any earlier icon for the control.
                    return true;
            }
            // Reached only when the check passed, so a fixed field loses its icon and leaves the
            // error list.
            RemoveError(c);
            return true;
        }
        /// <summary>
        /// Used to check the Id
        /// </summary>
        public bool ValidateItem(int Id, Control c, ValidationObject o, string errStr)
        {
            // Zero is treated as "no id"; no error icon is shown, only the ValidationObject is
            // set.
            if (Id == 0)
            {
                if (!o.ErrorFound)
                {
                    o.Control = c;
                    o.ErrorFound = true;
                    o.ErrorString = errStr;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        ///  Validates boolean fields.
        /// </summary>
        public bool ValidateItem(Control c, ValidationObject o, string errString, bool IsValid)
        {
            // A valid result returns without clearing an earlier icon on this control.
            if (IsValid) { return IsValid; }
            AddError(c, errString);
            if (!o.ErrorFound)
            {
                o.Control = c;
                o.ErrorFound = true;
                o.ErrorString = errString;
            }
            return IsValid;
        }
        /// <summary>
        /// We clear the errors because the form must only show what is currently wrong with it and not what was wrong with it.
        /// </summary>
        public void ClearErrors()
        {
            // Walks backwards so RemoveAt does not shift entries still to be visited.
            for (var i = mErrors.Count - 1; i >= 0; i--)
            {
                // An empty string hides the ErrorProvider icon for that control.
                mValidation.SetError((Control)mErrors[i], "");
                mErrors.RemoveAt(i);
            }
        }
        /// <summary>
        /// We add the error and set it to look for display in the form.
        /// </summary>
        public void AddError(Control c, string errStr)
        {
            // Guards against duplicates so ClearErrors and RemoveError clear each control once;
            // the message is still updated every time.
            if (!mErrors.Contains(c))
                mErrors.Add(c);
            mValidation.SetError(c, errStr);
        }
        /// <summary>
        /// Used to tell the validator that it needs to remove an error that had
        /// existed for this control.  In our normal usage, this control will have errors enough
        /// at one point, then the user will fix this control.  The VALIDATOR will keep the items
        /// in the Array that we keep in this class.
        /// </summary>
        public void RemoveError(Control c)
        {
            if (mErrors.Contains(c))
                mErrors.Remove(c);
            // Called even when the control was never listed; setting an empty message is then
            // harmless.
            mValidation.SetError(c, "");
        }
        /// <summary>
        /// Best practice created when creating .Net Components.  This then calls the next
        /// called dispose on the ErrorProvider that we use.  Also clears the errors, so that we don't have
        /// some unexpected behavior happening.  Both of these are probably unecessary as they will happen by accident
        /// and GC though.  But since we did some VERY COMPLEX coding, might as well tidy up your mess.
        /// </summary>
        public void Dispose()
        {
            // Icons are not cleared first; disposing the provider removes them from the form.
            mValidation.Dispose();
            mErrors.Clear();
        }
    }
}
