/*
 * Holds one opening-hours row of a hub as a change-notifying item: Load copies a cache row, and
 * SetOpeningHoursIfMissing lets a caller fill empty open and close times from another row. The row
 * id is kept in the base Id and the hub id in ParentId. Unlike the rule items there is no
 * parent-key fetch, and GetSingle wraps its single id in a list with Util.GetIdListFromId.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached hub opening hours of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class HubOpeningHours : DataItem
    {
        private WDY_WeekDay? _HOH_WDY_Id;
        private bool _HOH_OffTime;
        private LocalTime? _HOH_Open;
        private LocalTime? _HOH_Close;

        public int HOH_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("HOH_Id"); } } }
        public int HOH_HUB_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("HOH_HUB_Id"); } } }
        public WDY_WeekDay? HOH_WDY_Id { get { return _HOH_WDY_Id; } private set { if (_HOH_WDY_Id != value) { _HOH_WDY_Id = value; OnPropertyChanged("HOH_WDY_Id"); } } }
        public bool HOH_OffTime { get { return _HOH_OffTime; } private set { if (_HOH_OffTime != value) { _HOH_OffTime = value; OnPropertyChanged("HOH_OffTime"); } } }
        public LocalTime? HOH_Open { get { return _HOH_Open; } private set { if (_HOH_Open != value) { _HOH_Open = value; OnPropertyChanged("HOH_Open"); } } }
        public LocalTime? HOH_Close { get { return _HOH_Close; } private set { if (_HOH_Close != value) { _HOH_Close = value; OnPropertyChanged("HOH_Close"); } } }

        /// <summary>
        /// Takes the open and close times of the given row where this one has none yet, so the
        /// row merged in first keeps its times.
        /// </summary>
        public void SetOpeningHoursIfMissing(HubOpeningHours hoh)
        {
            // ??= reads the property and calls the setter only when it is null; if hoh's value is
            // null too, the setter sees no change and raises no event. Example: own open null, own
            // close 17:00, hoh 08:00 to 18:00 gives 08:00 to 17:00. A null hoh throws
            // NullReferenceException.
            HOH_Open ??= hoh.HOH_Open;
            HOH_Close ??= hoh.HOH_Close;
        }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            HOH_Id = (int)dr["HOH_Id"];
            HOH_HUB_Id = (int)dr["HOH_HUB_Id"];
            // The weekday is read from the column WDY_Id, not HOH_WDY_Id, and stays null when
            // Util.CheckForNullableInteger yields null.
            HOH_WDY_Id = (WDY_WeekDay?)Util.CheckForNullableInteger(dr["WDY_Id"]);
            HOH_OffTime = (bool)dr["HOH_OffTime"];
            HOH_Open = Util.CheckForNullableLocalTime(dr["HOH_Open"]);
            HOH_Close = Util.CheckForNullableLocalTime(dr["HOH_Close"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes null for the id list, whereas GetSingle passes a list holding one id.
            return cacheDataSource.GetHubOpeningHours(OFF_Id, null);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetHubOpeningHours(OFF_Id, Util.GetIdListFromId(id));
        }
    }
}
