/*
 * Holds one STS_ status record as a cache item, filled from a DataRow through the row constructor,
 * Load and LoadAsSearchResult in that order. The colour goes through Util.CheckForNullableColor
 * into a Microsoft.Maui.Graphics Color, while the flags, strings, inherited identity fields and
 * the change timestamp are read with direct casts that need a non-null value of the exact stored
 * type.
 */
using System;
using NodaTime;
using NodaTime.Text;
using System.Data;
using Cyritia.Main.Utility;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Model.Cache
{
    #region Class Status

    public class Status : CacheItemModelBase
    {
        /// <summary>
        /// Color is a reference type, so a new instance holds null here until LoadAsSearchResult
        /// runs.
        /// </summary>
        public Color STS_Color { get; set; }
        public bool STS_Trashed { get; set; }
        public bool STS_Miss { get; set; }
        public bool STS_SendInvoice { get; set; }
        public bool STS_PropagateAll { get; set; }
        public bool STS_PropagateSingle { get; set; }
        public bool STS_RemoveInDailyCleanup { get; set; }
        public bool STS_NotificationAvailInternet { get; set; }
        public bool STS_AvailableOnTerminalWeb { get; set; }
        public bool STS_AvailableOnSupplierWeb { get; set; }
        public bool STS_AvailableOnSubcontractorWeb { get; set; }
        public bool STS_AvailableOnVehicleWeb { get; set; }
        public bool STS_AvailableOnEmployeeWeb { get; set; }
        public string STS_InternetName { get; set; }
        public string STS_Descr { get; set; }
        /// <summary>
        /// A System.DateTime read by direct cast and stored exactly as the row gives it, with no
        /// time-zone conversion in this class.
        /// </summary>
        public DateTime STS_Changed { get; set; }
        #region Constructors/Destructors
        public Status() {}
        public Status(DataRow dr) { Load(dr); }
        #endregion

        #region Methods

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["STS_Id"];
            Order = (int)dr["STS_Order"];
            STS_Color = Util.CheckForNullableColor(dr["STS_Color"]);
            STS_Trashed = (bool)dr["STS_Trashed"];
            STS_Miss = (bool)dr["STS_Miss"];
            STS_SendInvoice = (bool)dr["STS_SendInvoice"];
            STS_PropagateAll = (bool)dr["STS_PropagateAll"];
            STS_PropagateSingle = (bool)dr["STS_PropagateSingle"];
            STS_RemoveInDailyCleanup = (bool)dr["STS_RemoveInDailyCleanup"];
            STS_NotificationAvailInternet = (bool)dr["STS_NotificationAvailInternet"];
            STS_AvailableOnTerminalWeb = (bool)dr["STS_AvailableOnTerminalWeb"];
            STS_AvailableOnSupplierWeb = (bool)dr["STS_AvailableOnSupplierWeb"];
            STS_AvailableOnSubcontractorWeb = (bool)dr["STS_AvailableOnSubcontractorWeb"];
            STS_AvailableOnVehicleWeb = (bool)dr["STS_AvailableOnVehicleWeb"];
            STS_AvailableOnEmployeeWeb = (bool)dr["STS_AvailableOnEmployeeWeb"];
            // Code and Name are inherited members filled from STS_Code and STS_Name; a DBNull in
            // either makes the string cast throw.
            Code = (string)dr["STS_Code"];
            Name = (string)dr["STS_Name"];
            STS_InternetName = (string)dr["STS_InternetName"];
            STS_Descr = (string)dr["STS_Descr"];
            IsDefault = (bool)dr["STS_Default"];
            IsActive = (bool)dr["STS_Active"];
            STS_Changed = (DateTime)dr["STS_Changed"];
        }
        /// <summary>
        /// Only forwards to LoadAsSearchResult, so both entry points behave the same.
        /// </summary>
        public void Load(DataRow dr)  {  LoadAsSearchResult(dr);  }
        #endregion
    }
    #endregion
}
