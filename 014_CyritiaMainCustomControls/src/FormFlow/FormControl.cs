using System;
using System.Windows.Forms;
using Cyritia.Main.CustomControls.FormFlow;
using System.Data;
using Cyritia.Main.Utility;
using static Cyritia.Main.CustomControls.CustomControlsUtil;
using Cyritia.Main.Common;
using Cyritia.Main.CustomControls.Utils;

namespace Cyritia.Main.CustomControls.FormFlow {
/// <summary>
/// This class represents a FormFlow control user interface element.
/// </summary>
public class FormControl {    
	/// <summary>
	/// Position of the control in the FormFlow list. FormFlow keeps it in line with the list index.
	/// </summary>
	public int Index;
    public string FOC_ControlName;
    public int FOC_Order;
    public bool FOC_Mandatory;
    public bool FOC_MajorStop;
    public bool FOC_CasingUpper;    
    public bool FOC_Visible;
    /// <summary>
    /// The WinForms control this entry drives. It can be null when no form field matches
    /// FOC_ControlName.
    /// </summary>
    public System.Windows.Forms.Control c;

	/// <summary>Default Constructor</summary>
	public FormControl() {}

	/// <summary>FormControl constructor</summary>
	/// <param name="FOC_ControlName"></param>
	/// <param name="FOC_Order"></param>
	/// <param name="FOC_Mandatory"></param>
	/// <param name="FOC_MajorStop"></param>
	/// <param name="FOC_CasingUpper"></param>
	/// <param name="c"></param>
	public FormControl(string FOC_ControlName, int FOC_Order, bool FOC_Mandatory, bool FOC_MajorStop, bool FOC_CasingUpper, Control c) {
		this.FOC_ControlName = FOC_ControlName;
        this.FOC_Order = FOC_Order;
        this.FOC_Mandatory = FOC_Mandatory;
        this.FOC_MajorStop = FOC_MajorStop;
        this.FOC_CasingUpper = FOC_CasingUpper;
        // Controls added in code start out visible. Only the load methods can set visibility from
        // stored settings.
        this.FOC_Visible = true;
        this.c = c;
    }

    /// <summary>
    /// Loads the control settings from a data row.
    /// </summary>
    /// <param name="dr"></param>
    /// <returns></returns>
    public bool LoadFromDB(DataRow dr) {
        // Any missing column or value that cannot be converted makes the method return false.
        // Fields assigned before the failure keep their new values.
        try {
			// The name is trimmed so that padded names stored in the database still match field
			// names on the form.
			this.FOC_ControlName = System.Convert.ToString(dr["FOC_ControlName"]).Trim();
			this.FOC_Order = System.Convert.ToInt32(dr["FOC_Order"]);
            this.FOC_Mandatory = System.Convert.ToBoolean(dr["FOC_Mandatory"]);
            this.FOC_MajorStop = System.Convert.ToBoolean(dr["FOC_MajorStop"]);
            this.FOC_CasingUpper = System.Convert.ToBoolean(dr["FOC_CasingUpper"]);            
            this.FOC_Visible = System.Convert.ToBoolean(dr["FOC_Visible"]);
            return true;
        } catch (Exception) {
            return false;
        }
    }

    /// <summary>
    /// Loads the control settings from a cached form user control.
    /// </summary>
    /// <param name="fuc"></param>
    /// <returns></returns>
    public bool LoadFromFormUserControl(Cyritia.Main.Common.CacheItems.DataItems.FormUserControl fuc) {
        // A null control name throws here and the method returns false, leaving the other fields
        // unchanged.
        try {
			this.FOC_ControlName = fuc.FOC_ControlName.Trim();
            this.FOC_Order = fuc.FOC_Order;
            this.FOC_Mandatory = fuc.FOC_Mandatory;
            this.FOC_MajorStop = fuc.FOC_MajorStop;
            this.FOC_CasingUpper = fuc.FOC_CasingUpper;            
            this.FOC_Visible = fuc.FOC_Visible;
            return true;
        } catch (Exception) {
            return false;
        }
    }

	/// <summary>
	/// Key up handler; performs no action.
	/// </summary>
	/// <param name="c"></param>
	/// <param name="b"></param>
	/// <param name="e"></param>
	public static void HandleOnKeyUp(Control c, Control b, KeyEventArgs e) {
    }
}
}
