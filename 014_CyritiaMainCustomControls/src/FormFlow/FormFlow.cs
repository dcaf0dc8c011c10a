using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.CustomControls.WPF;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.ServerProxy;
using Destinations = Cyritia.Main.Common.FormFlow.Destinations;

namespace Cyritia.Main.CustomControls.FormFlow {
	/// <summary>
	/// This class encapsulates the FormFlow functionality required for a Form.
	/// It manages a collection of FormControls and provides methods that
	/// control the movement of focus between FormControls.
	/// </summary>

	public class FormFlow {
		/// <summary>
		/// This delegate defines methods that can handle the ExitFormFlow event of a FormFlow component.
		/// </summary>
		public delegate void ExitFormFlowEventHandler(Destinations nextStep);

		#region private properties
		/// <summary>
		/// The ID is stored by Initialize but is not read again within this class.
		/// </summary>
		private int mOFF_Id;
		private Cyritia.Main.Server.Interfaces.IFormFlow mobjFormFlow = Cyritia.Main.ServerProxy.ServerProxyFactory.CreateFormFlowObject();
		private Form mFrm;
		/// <summary>
		/// This list is the order that focus moves through. Each entry's Index must equal its
		/// position because LocateFirstValidControl walks the list by index.
		/// </summary>
		private ArrayList mControls = new ArrayList();
		/// <summary>
		/// Maps control name to FormControl. If two entries share a name, the one added later wins.
		/// </summary>
		private System.Collections.Hashtable mControlNames = new System.Collections.Hashtable();
		/// <summary>
		/// Maps the WinForms control instance to its FormControl, so a control raising an event can
		/// be found again.
		/// </summary>
		private System.Collections.Hashtable mControlLookup = new System.Collections.Hashtable();
		private bool mLoopFormFlow;
		/// <summary>
		/// Next order value for controls added through the Control overloads. It is reset on clear
		/// and remove, but not by LoadSettings.
		/// </summary>
		private int mMaxIndex;
		private IFormFlowComponent mActiveControl;
		#endregion

		#region public events
		/// <summary>
		/// Event that is raised when exit from formflow is required.
		/// </summary>
		public event ExitFormFlowEventHandler ExitFormFlow;
		#endregion

		#region event handlers
		/// <summary>
		/// Event handler that is raised when exit from formflow is required.
		/// </summary>
		/// <param name="nextStep">flag for the next step</param>
		protected void OnExitFormFlow(Destinations nextStep) {
			// An exception from a subscriber is logged and swallowed, so a failing handler does
			// not break keyboard navigation.
			try {
				if (this.ExitFormFlow != null) {
					this.ExitFormFlow(nextStep);
				}
			} catch (Exception e) {
				Util.LogError(e);
			}
		}
		#endregion

		#region public properties
		/// <summary>
		/// Indicates whether the FormFlow should loop when exiting formflow
		/// i.e. when the user tries to go beyond the ends of the form flow.
		/// </summary>
		public bool LoopFormFlow {
			get {
				return mLoopFormFlow;
			}
			set {
				mLoopFormFlow = value;
			}
		}

		/// <summary>
		/// Read/Write property to help keep track of the active control.
		/// </summary>
		public IFormFlowComponent ActiveControl {
			get {
				return mActiveControl;
			}
			set {
				mActiveControl = value;
			}
		}

		/// <summary>
		/// Collection of all the FormControls.
		/// </summary>
		public ArrayList FormControls {
			get {
				return mControls;
			}
		}

		/// <summary>
		/// Selects a form control based on name.
		/// </summary>
		/// <param name="name">name of control to select</param>
		/// <returns>Form Control indicated by the input name</returns>
		public FormControl GetFormControl(string name) {
			if (mControlNames.Contains(name)) {
				return (FormControl)mControlNames[name];
			} else {
				return null;
			}
		}

        /// <summary>
        /// Returns null for a control that was never added, and SetFocusToAdjacent then
        /// does nothing.
        /// </summary>
        private FormControl GetFormControl(System.Windows.Forms.Control c) {
            if (mControlLookup.Contains(c)) {
                return (FormControl) mControlLookup[c];
            } else {
                return null;
            }
        }

		private FormControl GetFormControl(int index) {
			return (FormControl) mControls[index];
		}

		/// <summary>
		/// Virtual function that searches this class's private members by name
		/// to find a contol with the given name.
		/// This function can be overriden to provide a custom mechanism to find a contol.
		/// </summary>
		/// <param name="Name">name to search with in the derived classes</param>
		/// <returns>null or the control with the given name.
		/// Can return a control that is not derived from
		/// the Control class.</returns>
		protected virtual Control FindControl(string Name) {
			object oAssignedTo=null;
            // The name is matched against the form's fields ignoring case, public or not. Only
            // fields declared on the form's own runtime type are found. A field that holds a
            // non-Control value gives null.
            FieldInfo f = mFrm.GetType().GetField(Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.IgnoreCase);
			if (f != null) {
				oAssignedTo = f.GetValue(mFrm);
				if (oAssignedTo is Control) {
					return (Control) oAssignedTo;
				}
			}
			return null;
		}
		#endregion

		#region public methods
        /// <summary>
        /// Initializes the FormFlow component, intended to be called in a form's OnLoad event
        /// </summary>
        /// <param name="OFF_Id">custom ID of form</param>
        /// <param name="FOR_Id">Form ID</param>
        /// <param name="frm">frm that this FormFlow component will use to find contorls</param>
        /// <returns>true if the initialization was successful, false otherwise</returns>
        public bool Initialize(int OFF_Id, FOR_Form FOR_Id, Form frm) {
            mOFF_Id = OFF_Id;
            mFrm = frm;
            return LoadSettings(OFF_Id, FOR_Id);
        }

        /// <summary>
        /// Initializes the FormFlow component, intended to be called in a form's OnLoad event
        /// </summary>
        /// <param name="OFF_Id">custom ID of form</param>
        /// <param name="controls">custom controls collection</param>
        /// <param name="frm">frm that this FormFlow component will use to find controls</param>
        /// <returns>true if the initialization was successful, false otherwise</returns>
        public bool Initialize(int OFF_Id, List<Common.CacheItems.DataItems.FormUserControl> controls, Form frm) {
            mOFF_Id = OFF_Id;
            mFrm = frm;
            // Sorts the caller's own list in place, using FormUserControl's comparison, before the
            // controls are added in that order.
            controls.Sort();
            return LoadSettings(null, controls);
        }

        /// <summary>
        /// Initializes the FormFlow component, intended to be called in a form's OnLoad event
        /// </summary>
        /// <param name="OFF_Id">custom ID of form</param>
        /// <param name="dt">DataTable that contains the controls parameters</param>
        /// <param name="frm">frm that this FormFlow component will use to find contorls</param>
        /// <returns>true if the initialization was successful, false otherwise</returns>
        public bool Initialize(int OFF_Id, DataTable dt, Form frm) {
            mOFF_Id = OFF_Id;
            mFrm = frm;
            return LoadSettings(dt, null);
        }

		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="OFF_Id">custom ID of form</param>
		/// <param name="FOS_Id">ID of screen</param>
		/// <param name="frm">frm that this FormFlow component will use to find contorls</param>
		/// <returns>true if the initialization was successful, false otherwise</returns>
		public bool Initialize(int OFF_Id, int FOS_Id, Form frm) {
			// Returns the result of loading the settings for the screen.
			mOFF_Id = OFF_Id;
			mFrm = frm;
			return LoadSettings(OFF_Id, FOS_Id);
		}

        /// <summary>
        /// Loads the form flow settings from the DB based on the offid and forid
        /// </summary>
        /// <param name="OFF_Id"></param>
        /// <param name="FOR_Id"></param>
        /// <returns></returns>
        private bool LoadSettings(int OFF_Id, FOR_Form FOR_Id) {
            DataSet ds = null;
            ds = mobjFormFlow.GetFormsControls(OFF_Id, FOR_Id);
            // An empty or missing data set counts as failure and leaves the current controls
            // unchanged. The other path clears them first.
            if (Util.DataSetEmpty(ds)) {
                return false;
            } else {
                return LoadSettings(ds.Tables[0], null);
            }
        }

		/// <summary>
		/// Loads the formflow settings from the DB based on the Offid and ScreenId
		/// </summary>
		/// <param name="OFF_Id"></param>
		/// <param name="FOS_Id"></param>
		/// <returns></returns>
		private bool LoadSettings(int OFF_Id, int FOS_Id) {
			DataSet ds = null;
			ds = mobjFormFlow.GetControls(OFF_Id, FOS_Id);
			if (Util.DataSetEmpty(ds)) {
				return false;
			} else {
				return LoadSettings(ds.Tables[0], null);
			}
		}

        /// <summary>
        /// Rebuilds all three collections from scratch. When both arguments are null, the result is
        /// an empty flow and the method still returns true.
        /// </summary>
        private bool LoadSettings(DataTable dt, List<Common.CacheItems.DataItems.FormUserControl> controls) {
            FormControl fc = null;

            mControls.Clear();
            mControlNames.Clear();
            mControlLookup.Clear();
            if (dt != null) {
                foreach (DataRow dr in dt.Rows) {
                    fc = new FormControl();
                    // The result of the load is ignored, so a bad row is still added with whatever
                    // values it managed to read.
                    fc.LoadFromDB(dr);
                    fc.c = this.FindControl(fc.FOC_ControlName);
                    AddFormFlowComponent(fc);
                }
            } else if (controls != null) {
                foreach (Common.CacheItems.DataItems.FormUserControl fuc in controls) {
                    fc = new FormControl();
                    fc.LoadFromFormUserControl(fuc);
                    fc.c = this.FindControl(fc.FOC_ControlName);
                    AddFormFlowComponent(fc);
                }
            }
            return true;
        }

        /// <summary>
        /// Removes all forms flow components in the collection.
        /// </summary>
        public void ClearFormFlowComponents() {
            if (mControls != null) {
                mControls.Clear();
            }
            if (mControlNames != null) {
                mControlNames.Clear();
            }
            if (mControlLookup != null) {
                mControlLookup.Clear();
            }
            mMaxIndex = 0;
        }

        /// <summary>
        /// Removes the specified control from the collection.
        /// </summary>
        /// <param name="c">Control to remove</param>
        public void RemoveFormFlowComponent(Control c) {
            int index = 0;
            FormControl fc = null;
            if (mControlLookup.Contains(c)) {
                fc = (FormControl) mControlLookup[c];
                mControls.Remove(fc);
                if (c is IFormFlowComponent) {
                    ((IFormFlowComponent) c).FormFlowData.ExitFormFlow -= HandleNextControlDataLink_ExitFormFlow;
                }
                mControlLookup.Remove(c);
                mControlNames.Remove(fc.FOC_ControlName);
            }
            // Renumbers the entries so each Index matches its new list position again. Afterwards
            // index equals Count, so the next order value continues after the last entry.
            for (index = 0; index < mControls.Count; index++) {
                fc = (FormControl) mControls[index];
                fc.Index = index;
            }
            mMaxIndex = index;
        }

		/// <summary>
		/// Adds a control to the (end of the) collection of this class without a specific index position.
		/// </summary>
		/// <param name="c">Control to add</param>
		public void AddFormFlowComponent(Control c) {
            AddFormFlowComponent(false, c);
        }

        /// <summary>
        /// With this overload, a mandatory control is also a major stop, and a control that is not
        /// mandatory is not one.
        /// </summary>
        public void AddFormFlowComponent(bool Mandatory, Control c)
        {
            AddFormFlowComponent(new FormControl(c.Name, mMaxIndex, Mandatory, Mandatory, false, c));
            mMaxIndex++;
        }

        public void AddFormFlowComponent(bool Mandatory, bool majorStop, Control c)
        {
            AddFormFlowComponent(new FormControl(c.Name, mMaxIndex, Mandatory, majorStop,  false, c));
            mMaxIndex++;
        }

        public void AddFormFlowComponent(FormControl fc) {
            // Contains compares by reference, so re-adding the same FormControl object replaces it
            // at its stored Index instead of appending it again.
            if (mControls.Contains(fc) == false) {
                mControls.Add(fc);
                fc.Index = mControls.Count - 1;
            } else {
                mControls[fc.Index] = fc;
            }
            if (fc.c != null) {
                if (fc.c is ImprovedTextBox && fc.FOC_CasingUpper) {
                    ((ImprovedTextBox) fc.c).CharacterCasing = CharacterCasing.Upper;
                }
                if (fc.c is CalculatorTextBox && fc.FOC_CasingUpper) {
                    ((CalculatorTextBox)fc.c).CharacterCasing = CharacterCasing.Upper;
                }
                if (fc.c is ImprovedComboBox && fc.FOC_CasingUpper) {
                    ((ImprovedComboBox) fc.c).CharacterCasing = CharacterCasing.Upper;
                }
                if (fc.c is IFormFlowComponent) {
                    IFormFlowComponent fcFC = (IFormFlowComponent) fc.c;
                    fcFC.FormFlowEnabled = true;
                    fcFC.Mandatory = fc.FOC_Mandatory;
                    fcFC.FormFlowData.FormFlowParent = this;

                    // The handler is detached before it is attached, so adding the same
                    // control twice leaves a single subscription.
                    fcFC.FormFlowData.ExitFormFlow -= HandleNextControlDataLink_ExitFormFlow;
                    fcFC.FormFlowData.ExitFormFlow += HandleNextControlDataLink_ExitFormFlow;
                }
                
                if (!mControlLookup.ContainsKey(fc.c)) {
                    mControlLookup.Add(fc.c, fc);
                } else {
                    mControlLookup[fc.c] = fc;
                }
            }
            // Only an empty string is skipped. A null name reaches the Hashtable, and Add with a
            // null key throws.
            if (fc.FOC_ControlName != "") {
                if (!mControlNames.ContainsKey(fc.FOC_ControlName)) {
                    mControlNames.Add(fc.FOC_ControlName, fc);
                } else {
                    mControlNames[fc.FOC_ControlName] = fc;
                }
            }
        }

        private void HandleNextControlDataLink_ExitFormFlow(Control sender, Destinations nextStep) {
            // Sets the flag before focus moves, so the key event that caused this exit is not
            // handled a second time by the WPF form flow.
            Cyritia.Main.CustomControls.WPF.FormFlow.IgnoreNextKeyEvent = true;
            SetFocusToAdjacent(sender.FindForm(), sender, nextStep);
        }

        /// <summary>
        /// Gets the first form control that is valid and its destination matches.
        /// </summary>
        /// <param name="form"></param>
        /// <param name="dest"></param>
        /// <param name="noValidCheck"></param>
        /// <returns></returns>
        public FormControl GetFirstControl(Form form, Destinations dest, bool noValidCheck) {
            if (mControls.Count == 0) {
                return null;
            }
            switch (dest) {
                // in case of tab, get the first control of the form
                case Destinations.Next:
                    // A start of -1 with a step of +1 begins the search at index 0. NextMajor considers
                    // only major stops; Next considers every valid stop.
                    return LocateFirstValidControl(form, -1, 1, false, noValidCheck);
                case Destinations.NextMajor:
                    return LocateFirstValidControl(form, -1, 1, true, noValidCheck);
                // in case of shift tab, get the last control of the form
                case Destinations.Previous:
                    // A start of Count with a step of -1 begins the search at the last entry.
                    return LocateFirstValidControl(form, mControls.Count, -1, false, noValidCheck);
                case Destinations.PreviousMajor:
                    return LocateFirstValidControl(form, mControls.Count, -1, true, noValidCheck);
            }
            return null;
        }

		/// <summary>
		/// Gets the FormControl info for the specified control.
		/// </summary>
		/// <param name="c">Control to search for</param>
		/// <returns>FormControl associated with the specified control</returns>
		public FormControl GetControlSettings(Control c) {
            // Looks the control up by its Name, not by instance, so it finds the entry for any
            // control that has the same name.
            return this.GetFormControl(c.Name);
        }

		/// <summary>
		/// Gets the FormControl info for the specified control.
		/// </summary>
		/// <param name="name">name of control to search for</param>
		/// <returns>FormControl associated with the specified control</returns>
		public FormControl GetControlSettings(string name) {
			return this.GetFormControl(name);
		}

        /// <summary>
        /// Sets the focus to an adjacent control in the FormFlow based on the destination.
        /// </summary>
        /// <param name="form">Current form in which the change of focus is initiated</param>
        /// <param name="origin">Control that initiated the change of focus</param>
        /// <param name="dest">Destination code</param>
        /// <param name="noValidCheck">whether to allow to check or not</param>
        public void SetFocusToAdjacent(Form form, FormControl origin, Destinations dest, bool noValidCheck) {
            if (form == null || origin == null) {
                return;
            }
            FormControl fc = null;
            switch (dest) {
                case Destinations.NextMajor:
                    fc = LocateFirstValidControl(form, origin.Index, 1, true, noValidCheck);
                    break;
                case Destinations.PreviousMajor:
                    fc = LocateFirstValidControl(form, origin.Index, -1, true, noValidCheck);
                    break;
                case Destinations.Next:
                    fc = LocateFirstValidControl(form, origin.Index, 1, false, noValidCheck);
                    break;
                case Destinations.Previous:
                    fc = LocateFirstValidControl(form, origin.Index, -1, false, noValidCheck);
                    break;
            }
            // When no target is found, nothing is focused and ExitFormFlow is raised with the same
            // destination, so the owner can move on, for example to another form.
            if (fc == null) {
                OnExitFormFlow(dest);
                return;
            }
            this.SetFocus(form, fc, dest);
        }

		/// <summary>
		/// Sets the focus to an adjacent control in the FormFlow based on the destination.
		/// </summary>
		/// <param name="form">Current form in which the change of focus is initiated</param>
		/// <param name="origin">Control that initiated the change of focus</param>
		/// <param name="dest">Destination code</param>
		public void SetFocusToAdjacent(Form form, Control origin, Destinations dest) {
            this.SetFocusToAdjacent(form, GetFormControl(origin), dest, false);
        }

		/// <summary>
		/// Sets the focus to an adjacent control in the FormFlow based on the destination.
		/// </summary>
		/// <param name="form">Current form in which the change of focus is initiated</param>
		/// <param name="controlKey">Control that initiated the change of focus</param>
		/// <param name="dest">Destination code</param>
		public void SetFocusToAdjacent(Form form, string controlKey, Destinations dest) {
            this.SetFocusToAdjacent(form, GetFormControl(controlKey), dest, false);
        }


        /// <summary>
        /// Sets focus to the first valid control for the specified destination code
        /// </summary>
        /// <param name="form">form containing the FormFlow controls</param>
        public void SetFocus(Form form, Destinations dest, bool noValidCheck = false) {
            FormControl fc = GetFirstControl(form, dest, noValidCheck);
            if (fc != null) {
                SetFocus(form, fc, dest);
            }
        }

        /// <summary>
        /// Sets focus to the specified formControl
        /// </summary>
        /// <param name="form"></param>
        /// <param name="fc"></param>
        public void SetFocus(Form form, FormControl fc, Destinations dest) {
            if (fc == null) {
                return;
            }
            if (fc.c != null)
            {
                CustomControlsUtil.SetFocusToControl(fc.c, dest);
            }
        }

        public void SetFocus(Form form, Control c, Destinations dest) {
            CustomControlsUtil.SetFocusToControl(c, dest);
        }

        /// <summary>
        /// Gets the first valid control in the index range specified, based on the direction.
        /// </summary>
        /// <param name="form">form containing the FormFlow controls</param>
        /// <param name="i">index</param>
        /// <param name="s">direction</param>
        /// <param name="onlyMajorStop">Destination code</param>
        /// <param name="noValidCheck">whether to allow to check or not</param>
        /// <returns></returns>
        private FormControl LocateFirstValidControl(Form form, int i, int s, bool onlyMajorStop, bool noValidCheck) {
            int start = i;
            // The search starts one step past the origin, so the origin itself is only checked
            // again after wrapping round.
            i += s;
            // Uses the non-short-circuit &. Both sides are always evaluated, which is harmless
            // here because neither side has side effects.
            while (i >= 0 & i < mControls.Count) {
                FormControl fc = GetFormControl(i);
                if (noValidCheck || IsFormControlValid(form, fc, onlyMajorStop)) {
                    return fc;
                }
                i += s;
            }
            // Looped Tabbing
            if (mLoopFormFlow) {
                // Wraps at most once. The recursive call starts from the far end with start set to
                // -1 or Count, which stops any further wrap. For example, with 5 entries a forward
                // search from index 3 that finds nothing checks 4, then 0 to 4.
                if (s > 0 && start != -1) {
                    return LocateFirstValidControl(form, -1, s, onlyMajorStop, noValidCheck);
                } else if (s < 0 && start != mControls.Count) {
                    return LocateFirstValidControl(form, mControls.Count, s, onlyMajorStop, noValidCheck);
                }
            }
            return null;
        }

        /// <summary>
        /// Tells whether the control is valid or not. After checking the data validity by calling a check method, 
        /// for DataLinkPopup, DataLink, and DateBox, FocusSelectTextBox's methods are called.
        /// </summary>
        /// <param name="form">The form containing the control</param>
        /// <param name="fc">the form control to check for focus</param>
        /// <param name="majorStop">whether to focus to only major stops or to all</param>
        /// <returns></returns>
        public static bool IsFormControlValid(Form form, FormControl fc, bool majorStop) {
            // A control counts as a stop only when it is visible by configuration, exists on the
            // form, implements IFormFlowComponent and is enabled. An entry whose control was not
            // found is never a stop.
            if (!fc.FOC_Visible) {
                return false;
            }
            if (fc.c != null) {
                IFormFlowComponent fcFC = fc.c as IFormFlowComponent;
                if (fcFC == null) {
                    return false;
                }
                if (!fc.c.Enabled) {
                    return false;
                }
                if (majorStop) {
                    return fcFC.IsValidStop && fc.FOC_MajorStop;
                } else {
                    return fcFC.IsValidStop;
                }
            }
            return false;
        }

        /// <summary>
        /// Disposes FormFlow.
        /// </summary>
        public void Dispose() {
            // After Dispose the collections are null, so any later call to add, remove or move
            // focus throws.
            ClearFormFlowComponents();
            mFrm = null;
            mobjFormFlow = null;
            mControls = null;
            mControlNames = null;
            mControlLookup = null;
            mActiveControl = null;
        }

        #endregion


        /// <summary>
        /// Clears ActiveControl on this flow and on every FormFlow parent found in the control tree
        /// below c.
        /// </summary>
        public void ClearActiveControl(Control c) {
            ActiveControl = null;
            Dictionary<FormFlow, bool> handled = new Dictionary<FormFlow, bool>();
            ClearActiveControl(c, handled);
        }

        private void ClearActiveControl(Control c, Dictionary<FormFlow, bool> handled) {
            ActiveControl = null;
            if (c is IFormFlowComponent) {
                FormFlow fp = ((IFormFlowComponent) c).FormFlowData.FormFlowParent;
                if (fp != null) {
                    // Nothing is ever added to handled, so this check never returns early. A
                    // parent that is shared by several controls is cleared once for each of them.
                    if (handled.ContainsKey(fp)) {
                        return;
                    } else {
                        fp.ActiveControl = null;
                    }
                }
            }

            // Recurses into every child control, so the cost grows with the size of the control
            // tree.
            foreach (Control child in c.Controls) {
                ClearActiveControl(child, handled);
            }
        }
    }
}
