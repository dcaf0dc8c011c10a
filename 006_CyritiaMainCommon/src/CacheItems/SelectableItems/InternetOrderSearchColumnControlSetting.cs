/*
 * Holds one search column control setting row: its own id, a parent id, a second referenced id and
 * an order, plus the office id. GetAll and GetSingle call
 * GetInternetOrderSearchColumnControlSettings with id 0 or with a given id. Load copies the five
 * integer columns from a DataRow, and each setter notifies only on a real change.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;


namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class InternetOrderSearchColumnControlSetting : SelectableItem
    {
        public int ISS_Id
        {
            get { return this.Id; }
            private set
            {
                if (this.Id != value)
                {
                    this.Id = value;
                    this.OnPropertyChanged("ISS_Id");
                }
            }
        }
        /// <summary>
        /// Maps onto base ParentId, so this value is the item's parent link on the base class, and
        /// writing either one changes both.
        /// </summary>
        public int ISS_IOS_Id
        {
            get { return this.ParentId; }
            private set
            {
                if (this.ParentId != value)
                {
                    this.ParentId = value;
                    this.OnPropertyChanged("ISS_IOS_Id");
                }
            }
        }
        /// <summary>
        /// Only ISS_ISC_Id has a private field of its own; the row id, the parent id and the order
        /// reuse base members.
        /// </summary>
        private int _ISS_ISC_Id;
        public int ISS_ISC_Id
        {
            get { return this._ISS_ISC_Id; }
            private set
            {
                if (this._ISS_ISC_Id != value)
                {
                    this._ISS_ISC_Id = value;
                    this.OnPropertyChanged("ISS_ISC_Id");
                }
            }
        }
        public int ISS_Order
        {
            get { return this.Order; }
            private set
            {
                if (this.Order != value)
                {
                    this.Order = value;
                    this.OnPropertyChanged("ISS_Order");
                }
            }
        }
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetInternetOrderSearchColumnControlSettings(OFF_Id, 0);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetInternetOrderSearchColumnControlSettings(OFF_Id, id);
        }
        /// <summary>
        /// All five columns are unboxed to int, so DBNull or a column of another numeric type such
        /// as long throws InvalidCastException. OFF_Id is read from the row first.
        /// </summary>
        public override void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.ISS_Id = (int)dr["ISS_Id"];
            this.ISS_IOS_Id = (int)dr["ISS_IOS_Id"];
            this.ISS_ISC_Id = (int)dr["ISS_ISC_Id"];
            this.ISS_Order = (int)dr["ISS_Order"];
        }
    }
}
