/*
 * Holds one postal-code entry of a geographic zone, loaded from a DataRow rather than from a typed
 * model. GetAll and GetSingle both fetch a DataSet from ICache.GetGeoZoneZipCodes for one OFF_Id,
 * and Load then reads a single row of it into the properties through their private setters. The id
 * lives on the SelectableItem base, and GZZ_GZO_Id, GZZ_COU_Id and the Like, Start, Stop and
 * ZipCity texts are kept in private fields of this class. Each setter compares against the current
 * value and calls OnPropertyChanged only when the value differs.
 */
using Cyritia.Main.Common.CacheItems.Attributes;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>Postnummer geografisk zone.</summary>
    public class GeoZoneZipCode : SelectableItem
    {
        /// <summary>
        /// These are backing fields for the columns the base does not hold. They start as 0 and
        /// null until Load sets them.
        /// </summary>
        private int     _GZZ_GZO_Id;
        private int     _GZZ_COU_Id;
        private string  _GZZ_Like;
        private string  _GZZ_Start;
        private string  _GZZ_Stop;
        private string  _GZZ_ZipCity;



        [DataColumn("GZZ_Id", DoNotInsert = false)]
        public int GZZ_Id
        {
            get => Id;

            #region private set
            private set
            {
                // Because of this equality guard, loading a row with the same GZZ_Id that is
                // already held raises no notification.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged();
                }
            }
            #endregion
        }

        [DataColumn("GZZ_GZO_Id")]
        public int GZZ_GZO_Id
        {
            get => _GZZ_GZO_Id;

            #region private set
            private set
            {
                if (_GZZ_GZO_Id != value)
                {
                    _GZZ_GZO_Id = value;
                    OnPropertyChanged();
                }
            }
            #endregion
        }

        [DataColumn("GZZ_COU_Id")]
        public int GZZ_COU_Id
        {
            get => _GZZ_COU_Id;

            #region private set
            private set
            {
                if (_GZZ_COU_Id != value)
                {
                    _GZZ_COU_Id = value;
                    OnPropertyChanged();
                }
            }
            #endregion
        }

        [DataColumn("GZZ_Like")]
        public string GZZ_Like
        {
            get => _GZZ_Like;

            #region private set
            private set
            {
                // String != compares ordinally and case-sensitively. So "1000" over "1000" stays
                // silent, while any change of case or spacing counts as a change and notifies.
                if (_GZZ_Like != value)
                {
                    _GZZ_Like = value;
                    OnPropertyChanged();
                }
            }
            #endregion
        }

        [DataColumn("GZZ_Start")]
        public string GZZ_Start
        {
            get => _GZZ_Start;

            #region private set
            private set
            {
                if (_GZZ_Start != value)
                {
                    _GZZ_Start = value;
                    OnPropertyChanged();
                }
            }
            #endregion
        }

        [DataColumn("GZZ_Stop")]
        public string GZZ_Stop
        {
            get => _GZZ_Stop;

            #region private set
            private set
            {
                if (_GZZ_Stop != value)
                {
                    _GZZ_Stop = value;
                    OnPropertyChanged();
                }
            }
            #endregion
        }

        [DataColumn("GZZ_ZipCity")]
        public string GZZ_ZipCity
        {
            get => _GZZ_ZipCity;

            #region private set
            private set
            {
                if (_GZZ_ZipCity != value)
                {
                    _GZZ_ZipCity = value;
                    OnPropertyChanged();
                }
            }
            #endregion
        }



        /// <summary>
        /// GetAll passes 0 as the id where GetSingle passes the requested one. Which rows 0 selects
        /// is decided by GetGeoZoneZipCodes.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)  => cacheDataSource.GetGeoZoneZipCodes(OFF_Id, 0);
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) => cacheDataSource.GetGeoZoneZipCodes(OFF_Id, id);

        public override void Load(DataRow dr)
        {
            // The int columns are unboxed with a direct cast. A DBNull or non-int value in OFF_Id,
            // GZZ_Id, GZZ_GZO_Id or GZZ_COU_Id therefore throws InvalidCastException and stops
            // Load partway, with the earlier properties already set.
            OFF_Id = (int)dr["OFF_Id"];

            GZZ_Id = (int)dr["GZZ_Id"];
            GZZ_GZO_Id = (int)dr["GZZ_GZO_Id"];
            GZZ_COU_Id = (int)dr["GZZ_COU_Id"];
            // Unlike the int columns, the text columns are passed to Util.CheckForNullableString
            // instead of being cast. What a database null becomes here is whatever that helper
            // returns.
            GZZ_Like = Util.CheckForNullableString(dr["GZZ_Like"]);
            GZZ_Start = Util.CheckForNullableString(dr["GZZ_Start"]);
            GZZ_Stop = Util.CheckForNullableString(dr["GZZ_Stop"]);
            GZZ_ZipCity = Util.CheckForNullableString(dr["GZZ_ZipCity"]);
        }
    }
}
