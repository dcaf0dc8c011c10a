/*
 * Displays a desktop alert described by the passed settings object.
 */
namespace Cyritia.Main.Common.Alerter
{
    public interface IAlerter
    {
        void ShowAlert(DesktopAlert alertSettings); 
    }
}
