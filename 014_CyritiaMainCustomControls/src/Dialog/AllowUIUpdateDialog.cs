/*
 * Adapts the shared IAllowUIUpdate interface by forwarding each call to
 * ClientUtil.AllowUIToUpdate.
 */
using Cyritia.Main.Common.AllowUIUpdate;
using Cyritia.Main.CustomControls.Utils;

namespace Cyritia.Main.CustomControls.Dialog
{
    public class AllowUIUpdateDialog : IAllowUIUpdate
    {
        public void AllowUIToUpdate()
        {
            ClientUtil.AllowUIToUpdate();
        }
    }
}
