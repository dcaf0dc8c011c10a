using System.Windows.Forms;

using Cyritia.Main.Common.FormFlow;

namespace Cyritia.Main.CustomControls.FormFlow
{
    // winforms
    public delegate void ExitFormFlowEventHandler(Control sender, Destinations nextStep);

    // WPF
    public delegate void ExitWPFFormFlowEventHandler(string controlKey, Destinations nextStep);
}
