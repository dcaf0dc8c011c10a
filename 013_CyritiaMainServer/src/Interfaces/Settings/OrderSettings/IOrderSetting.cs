/*
 * Saves order tab item widths and row heights, either as office values or for one user and
 * computer, and resets personal settings or makes them the default.
 */
namespace Cyritia.Main.Server.Interfaces.Settings.OrderSettings
{
    public interface IOrderSetting
    {
        bool ResetMyPersonalSettings(int OFF_Id, int OSE_Id, int USR_Id);
        /// <summary>
        /// Passes both the current width and the new width.
        /// </summary>
        bool SaveOrderTabItemWidth(int OFF_Id, int ORS_Id, int ORS_Width, int ORS_WidthNew);
        bool SaveOrderTabRowHeight(int OFF_Id, int OTR_Id, int OTR_Height, int OTR_HeightNew);
        /// <summary>
        /// Per-user, per-computer variant keyed by USR_Id and computerName.
        /// </summary>
        bool SaveOrderTabItemWidthUser(int OFF_Id, int ORS_Id, int USR_Id, string computerName, int width);
        bool SaveOrderTabRowHeightUser(int OFF_Id, int OTR_Id, int USR_Id, string computerName, int height);
        bool MakePersonalSettingsDefault(int OFF_Id, int OSE_Id, int USR_Id, string ComputerName);
    }
}
