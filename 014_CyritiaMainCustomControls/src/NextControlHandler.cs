/*
 * Moves keyboard focus between WinForms controls along routes registered per control.
 * AddDestination routes make Enter typed in a start control select an optional tab page and focus
 * one destination, through a KeyPress handler that looks the start up in one table. AddLink routes
 * give an origin up to four targets. Up, Down and Enter with or without Shift use the logical pair
 * on KeyUp. Tab and Shift+Tab use the strict pair, which PreviewKeyDown must first claim as an
 * input key and record in mTabOrigin. Both tables and the link handlers stay in place until
 * Dispose detaches the handlers and empties the tables.
 */
using System.Collections;
using System.Windows.Forms;

namespace Cyritia.Main.CustomControls
{
    /// <summary>
    /// Summary description for NextControlHandler.
    /// </summary>
    public class NextControlHandler : System.IDisposable
    {
        /// <summary>
        /// Enter-key route for one start control: the control to focus and, when TabControl is not
        /// null, the page index to select on it first.
        /// </summary>
        private class NextControlData
        {
            private Control mDestination;
            private TabControl mTabControl;
            private int mTabIndex;

            public Control Destination
            {
                get
                {
                    return mDestination;
                }
                set
                {
                    mDestination = value;
                }
            }

            public TabControl TabControl
            {
                get
                {
                    return mTabControl;
                }
                set
                {
                    mTabControl = value;
                }
            }

            public int TabIndex
            {
                get
                {
                    return mTabIndex;
                }
                set
                {
                    mTabIndex = value;
                }
            }

            /// <summary>
            /// Leaves TabControl null and TabIndex 0, so the KeyPress handler only focuses
            /// Destination and never changes a page.
            /// </summary>
            public NextControlData(Control Destination)
            {
                mDestination = Destination;
            }

            public NextControlData(Control Destination, TabControl TabControl, int TabIndex)
            {
                mDestination = Destination;
                mTabControl = TabControl;
                mTabIndex = TabIndex;
            }
        }

        /// <summary>
        /// Per-origin route read by SetFocus: the logical pair answers Up, Down, Enter and
        /// Shift+Enter, and the strict pair answers Tab and Shift+Tab. A null logical target makes
        /// that key do nothing. For a null strict target, Tab is not claimed in PreviewKeyDown, so
        /// normal tab-order navigation happens instead.
        /// </summary>
        public class Link
        {
            private Control mPreviousLogical;
            private Control mNextLogical;
            private Control mPreviousStrict;
            private Control mNextStrict;
            private TabControl mTabControl;
            private int mTabIndex;

            public Control PreviousLogical
            {
                get { return mPreviousLogical; }
                set { mPreviousLogical = value; }
            }

            public Control NextLogical
            {
                get { return mNextLogical; }
                set { mNextLogical = value; }
            }

            public Control PreviousStrict
            {
                get { return mPreviousStrict; }
                set { mPreviousStrict = value; }
            }

            public Control NextStrict
            {
                get { return mNextStrict; }
                set { mNextStrict = value; }
            }

            public TabControl TabControl
            {
                get { return mTabControl; }
                set { mTabControl = value; }
            }

            public int TabIndex
            {
                get { return mTabIndex; }
                set { mTabIndex = value; }
            }

            /// <summary>
            /// TabIndex is set to -1 whenever no tab control is given, and the handler reads it
            /// only when a tab control is set.
            /// </summary>
            public Link(Control previousLogical, Control nextLogical, Control previousStrict, Control nextStrict)
            {
                mPreviousLogical = previousLogical;
                mNextLogical = nextLogical;
                mPreviousStrict = previousStrict;
                mNextStrict = nextStrict;
                mTabControl = null;
                mTabIndex = -1;
            }

            /// <summary>
            /// Only the logical pair is set; with both strict targets null, PreviewKeyDown never
            /// claims Tab for this origin.
            /// </summary>
            public Link(Control previousLogical, Control nextLogical)
            {
                mPreviousLogical = previousLogical;
                mNextLogical = nextLogical;
                mPreviousStrict = null;
                mNextStrict = null;
                mTabControl = null;
                mTabIndex = -1;
            }

            /// <summary>
            /// Full form with both pairs and a page; the same page is selected before any of the
            /// four moves.
            /// </summary>
            public Link(Control previousLogical, Control nextLogical, Control previousStrict, Control nextStrict, TabControl tabControl, int tabIndex)
            {
                mPreviousLogical = previousLogical;
                mNextLogical = nextLogical;
                mPreviousStrict = previousStrict;
                mNextStrict = nextStrict;
                mTabControl = tabControl;
                mTabIndex = tabIndex;
            }

            /// <summary>
            /// Logical targets plus a page; the page is selected before a logical move, and the
            /// strict targets stay null.
            /// </summary>
            public Link(Control previousLogical, Control nextLogical, TabControl tabControl, int tabIndex)
            {
                mPreviousLogical = previousLogical;
                mNextLogical = nextLogical;
                mPreviousStrict = null;
                mNextStrict = null;
                mTabControl = tabControl;
                mTabIndex = tabIndex;
            }

        }

        /// <summary>
        /// Maps each start control to its NextControlData for Enter routes; it is keyed by the
        /// control instance, so Add rejects a second route from the same start.
        /// </summary>
        private readonly Hashtable mNextControlHash = new Hashtable();
        /// <summary>
        /// Maps each origin control to its Link; its keys are exactly the controls whose KeyUp and
        /// PreviewKeyDown are subscribed, which Dispose relies on to unsubscribe them.
        /// </summary>
        private readonly Hashtable mLinks = new Hashtable();
        /// <summary>
        /// The origin that took the last Tab key down as input, so only its KeyUp moves focus.
        /// </summary>
        private Control mTabOrigin;

        /// <summary>
        /// The convenience overloads build a Link from their arguments and hand it to
        /// AddLink(Control, Link), which does the registration; the Link constructors show which
        /// fields are left null.
        /// </summary>
        public void AddLink(Control origin, Control previousLogical, Control nextLogical)
        {
            AddLink(origin, new Link(previousLogical, nextLogical));
        }

        public void AddLink(Control origin, Control previousLogical, Control nextLogical, Control previousStrict, Control nextStrict)
        {
            AddLink(origin, new Link(previousLogical, nextLogical, previousStrict, nextStrict));
        }

        public void AddLink(Control origin, Control previousLogical, Control nextLogical, TabControl tabControl, int tabIndex)
        {
            AddLink(origin, new Link(previousLogical, nextLogical, tabControl, tabIndex));
        }

        public void AddLink(Control origin, Control previousLogical, Control nextLogical, Control previousStrict, Control nextStrict, TabControl tabControl, int tabIndex)
        {
            AddLink(origin, new Link(previousLogical, nextLogical, previousStrict, nextStrict, tabControl, tabIndex));
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException when the origin already has a link, so each
        /// origin can be registered once; the exception is raised before the key handlers are
        /// attached, so a rejected call leaves no extra subscription.
        /// </summary>
        public void AddLink(Control Origin, Link Target)
        {
            mLinks.Add(Origin, Target);
            Origin.KeyUp += HandleNextControlDataLink_KeyUp;
            Origin.PreviewKeyDown += HandleNextControlDataLink_PreviewKeyDown;
        }

        /// <summary>
        /// Runs before KeyDown on a linked origin. Setting IsInputKey keeps WinForms from using Tab
        /// for its own focus navigation, so the key reaches this control's KeyUp, where the strict
        /// move happens. Example: origin A has NextStrict B and PreviousStrict null. Tab is claimed
        /// and A is recorded, while Shift+Tab is left to normal navigation.
        /// </summary>
        private void HandleNextControlDataLink_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Link l = FindLink((Control)sender);
            if (e.KeyCode == Keys.Tab && l != null && (e.Shift ? l.PreviousStrict : l.NextStrict) != null)
            {
                e.IsInputKey = true;
                mTabOrigin = (Control)sender;
            }
        }

        /// <summary>
        /// Each typed overload casts both controls to Control and forwards them, so every call
        /// lands in AddDestination(Control, Control, TabControl, int). Without the casts, the call
        /// would resolve to this same overload again and recurse.
        /// </summary>
        public bool AddDestination(CheckBox Start, TextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CheckBox Start, CalculatorTextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CheckBox Start, CheckBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CheckBox Start, ComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CheckBox Start, ImprovedComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(ComboBox Start, CheckBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(ComboBox Start, TextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(ComboBox Start, CalculatorTextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(ComboBox Start, ComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(ImprovedComboBox Start, TextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(ImprovedComboBox Start, CalculatorTextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(ImprovedComboBox Start, CheckBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(ImprovedComboBox Start, ImprovedComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(TextBox Start, CheckBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(TextBox Start, ImprovedComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(TextBox Start, ComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        /// <summary>
        /// Only Start needs the cast here, since Destination is already typed as Control.
        /// </summary>
        public bool AddDestination(TextBox Start, Control Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, Destination, TabControl, TabIndex);
        }
        public bool AddDestination(TextBox Start, TextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(TextBox Start, CalculatorTextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(TextBox Start, DateTimePicker Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CalculatorTextBox Start, CheckBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CalculatorTextBox Start, ImprovedComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CalculatorTextBox Start, ComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CalculatorTextBox Start, Control Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CalculatorTextBox Start, CalculatorTextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(CalculatorTextBox Start, DateTimePicker Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(DateTimePicker Start, TextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(DateTimePicker Start, CalculatorTextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(DateTimePicker Start, DateTimePicker Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        /// <summary>
        /// Registers an Enter route from Start. Hashtable.Add throws ArgumentException for a Start
        /// that already has a route, or ArgumentNullException for a null Start, before KeyPress is
        /// subscribed, so a rejected call adds no handler. The method returns false in every case,
        /// so its result says nothing about success.
        /// </summary>
        public bool AddDestination(Control Start, Control Destination, TabControl TabControl, int Tabindex)
        {
            NextControlData destination = null;

            destination = new NextControlData(Destination, TabControl, Tabindex);
            mNextControlHash.Add(Start, destination);
            Start.KeyPress += HandleNextControlData_KeyPress;

            return false;
        }

        /// <summary>
        /// Passes a null tab control, so the KeyPress handler skips page selection and the 0 index
        /// is never read.
        /// </summary>
        public bool AddDestination(Control start, Control destination)
        {
            TabControl mnull = null;

            AddDestination(start, destination, mnull, 0);
            return false;
        }
        /// <summary>
        /// Destination is cast so the call resolves to the Control, Control overload rather than to
        /// this one.
        /// </summary>
        public bool AddDestination(Control Start, TextBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination(Start, (Control)Destination, TabControl, TabIndex);
        }

        public bool AddDestination(ImprovedComboBox Start, DateTimePicker Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }
        public bool AddDestination(DateTimePicker Start, ImprovedComboBox Destination, TabControl TabControl, int TabIndex)
        {
            return AddDestination((Control)Start, (Control)Destination, TabControl, TabIndex);
        }




        /// <summary>
        /// Returns the Enter route for start, or null when start has none, which includes every
        /// control after Dispose has cleared the table.
        /// </summary>
        private NextControlData FindDestination(Control start)
        {
            if (mNextControlHash.Contains(start))
            {
                return (NextControlData)mNextControlHash[start];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the Link for origin, or null when origin was never linked or the table has been
        /// cleared.
        /// </summary>
        private Link FindLink(Control origin)
        {
            if (mLinks.Contains(origin))
            {
                return (Link)mLinks[origin];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fires for every character typed in a start control but acts only on Enter. The page is
        /// selected before Focus so that a destination on another page is visible, which Focus
        /// needs. Setting Handled stops the control from processing the Enter character itself.
        /// Example: a route from box A to box C with page index 2; Enter in A selects page 2, then
        /// focuses C.
        /// </summary>
        private void HandleNextControlData_KeyPress(object sender, KeyPressEventArgs e)
        {
            NextControlData MyNextControlData = null;

            // Keys.Return converted to a char is the carriage return that KeyPress reports for
            // Enter.
            if (e.KeyChar == System.Convert.ToChar(Keys.Return))
            {
                MyNextControlData = FindDestination((Control)sender);

                if (MyNextControlData == null)
                {
                    return;
                }

                if (MyNextControlData.TabControl != null)
                {
                    MyNextControlData.TabControl.SelectedIndex = MyNextControlData.TabIndex;
                }
                MyNextControlData.Destination.Focus();
                e.Handled = true;
            }
        }

        private void HandleNextControlDataLink_KeyPress(object sender, KeyPressEventArgs e)
        {

        }


        /// <summary>
        /// Moves focus on key release, and only for linked origins; for an unlinked sender,
        /// SetFocus finds no Link and does nothing. Keys other than the four handled here are
        /// ignored.
        /// </summary>
        public void HandleNextControlDataLink_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    {
                        SetFocus((Control)sender, Destinations.PreviousLogical);
                        break;
                    }

                case Keys.Down:
                    {
                        SetFocus((Control)sender, Destinations.NextLogical);
                        break;
                    }

                case Keys.Return:
                    {
                        // Shift+Enter mirrors Up and plain Enter mirrors Down. A control that also
                        // has an AddDestination route receives both that KeyPress handling and
                        // this KeyUp handling for one Enter.
                        if (e.Shift)
                        {
                            SetFocus((Control)sender, Destinations.PreviousLogical);
                        }
                        else
                        {
                            SetFocus((Control)sender, Destinations.NextLogical);
                        }
                        break;
                    }

                case Keys.Tab:
                    {
                        // A Tab that moved focus here on key down is not handled again here.
                        if (sender != mTabOrigin)
                        {
                            break;
                        }
                        // Cleared before moving, so a later Tab whose key down was not claimed
                        // cannot match this origin.
                        mTabOrigin = null;
                        if (e.Shift)
                        {
                            SetFocus((Control)sender, Destinations.PreviousStrict);
                        }
                        else
                        {
                            SetFocus((Control)sender, Destinations.NextStrict);
                        }
                        e.Handled = true;
                        break;
                    }
            }

        }

        /// <summary>
        /// Resolves origin to its Link and picks one of the four targets by dest. An origin without
        /// a Link, or a Destinations value outside 1 to 4 such as the default 0, changes nothing.
        /// </summary>
        private void SetFocus(Control origin, Destinations dest)
        {
            Link target = null;
            target = FindLink(origin);

            if (target == null)
            {
                return;
            }

            switch (dest)
            {
                case Destinations.PreviousLogical:
                    {
                        SetFocusToControl(target.PreviousLogical, target);
                        break;
                    }

                case Destinations.NextLogical:
                    {
                        SetFocusToControl(target.NextLogical, target);
                        break;
                    }

                case Destinations.PreviousStrict:
                    {
                        SetFocusToControl(target.PreviousStrict, target);
                        break;
                    }

                case Destinations.NextStrict:
                    {
                        SetFocusToControl(target.NextStrict, target);
                        break;
                    }
            }

        }

        /// <summary>
        /// The tab page stored in the Link is selected first, then the destination control is
        /// focused.
        /// </summary>
        private void SetFocusToControl(Control dest, Link l)
        {
            // A null target leaves both the page and the focus unchanged. All four targets of an
            // origin share this one TabControl and TabIndex pair.
            if (dest != null)
            {
                if (l.TabControl != null)
                {
                    l.TabControl.SelectedIndex = l.TabIndex;
                }
                dest.Focus();
            }
        }

        /// <summary>
        /// Selects which Link target SetFocus uses; it has no member for 0, so its default value
        /// matches no case there.
        /// </summary>
        public enum Destinations
        {
            PreviousLogical = 1,
            NextLogical = 2,
            PreviousStrict = 3,
            NextStrict = 4
        }


        /// <summary>
        /// Unsubscribes KeyUp and PreviewKeyDown from every linked origin before the tables are
        /// cleared, since the origins are the table keys. KeyPress handlers on destination start
        /// controls stay attached, but after the clear FindDestination returns null for them and
        /// they do nothing.
        /// </summary>
        public void Dispose()
        {
            //detach form any event
            System.Collections.IDictionaryEnumerator e = mLinks.GetEnumerator();
            while (e.MoveNext())
            {
                ((Control)e.Key).KeyUp -= HandleNextControlDataLink_KeyUp;
                ((Control)e.Key).PreviewKeyDown -= HandleNextControlDataLink_PreviewKeyDown;
            }
            // clear hashtable
            mNextControlHash.Clear();
            mLinks.Clear();
        }
    }
}
