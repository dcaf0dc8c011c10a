using System.Windows.Forms;

namespace Cyritia.Main.CustomControls
{
    /// <summary>
    /// Date picker of the WinForms screens; ComboboxDateSelection sets and follows its Value.
    /// </summary>
    public class ImprovedDatePicker : DateTimePicker
    {
    }
}
