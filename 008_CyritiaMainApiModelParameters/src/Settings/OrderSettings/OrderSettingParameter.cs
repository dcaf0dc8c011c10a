/*
 * Request-parameter holders for order setting layout changes: resetting or promoting personal
 * settings and saving tab item widths and row heights. The plain width and height classes carry
 * two values, for example ORS_Width and ORS_WidthNew. The user variants carry USR_Id, a computer
 * name and one value. No class validates sizes.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.OrderSettings
{
    public class OrderSettingResetMyPersonalSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
        public int USR_Id { get; set; }
    }
    public class OrderSettingSaveOrderTabItemWidthParameter
    {
        public int OFF_Id { get; set; }
        public int ORS_Id { get; set; }
        public int ORS_Width { get; set; }
        /// <summary>
        /// Both values travel together. Nothing here checks that they differ or are positive, and
        /// either is 0 if omitted.
        /// </summary>
        public int ORS_WidthNew { get; set; }
    }
    public class OrderSettingSaveOrderTabRowHeightParameter
    {
        public int OFF_Id { get; set; }
        public int OTR_Id { get; set; }
        public int OTR_Height { get; set; }
        public int OTR_HeightNew { get; set; }
    }
    public class OrderSettingSaveOrderTabItemWidthUserParameter
    {
        public int OFF_Id { get; set; }
        public int ORS_Id { get; set; }
        public int USR_Id { get; set; }
        /// <summary>
        /// Lower-case computerName here, but ComputerName in the make-default class below. Code
        /// that addresses them by name must match each spelling.
        /// </summary>
        public string computerName { get; set; }
        public int width { get; set; }
    }
    public class OrderSettingSaveOrderTabRowHeightUserParameter
    {
        public int OFF_Id { get; set; }
        public int OTR_Id { get; set; }
        public int USR_Id { get; set; }
        public string computerName { get; set; }
        /// <summary>
        /// A plain int with no bounds, so zero or negative heights pass through unchanged.
        /// </summary>
        public int height { get; set; }
    }
    public class OrderSettingMakePersonalSettingsDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
        public int USR_Id { get; set; }
        /// <summary>
        /// A string that is null when omitted. Nothing here checks its content.
        /// </summary>
        public string ComputerName { get; set; }
    }
}
