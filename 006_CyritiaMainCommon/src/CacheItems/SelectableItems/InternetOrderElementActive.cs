/*
 * Represents one row returned by GetInternetOrderElementActives: a row id, two further integer ids
 * and a mandatory flag, loaded from a DataRow together with the office id. GetAll and GetSingle
 * call the same cache method for an office, GetAll with id 0 and GetSingle with the requested id.
 * Only the row id is stored on a base member, and the other values have their own backing fields.
 * Every setter raises a change notification only when the value differs.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System;
using System.Data;


namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class InternetOrderElementActive : SelectableItem
    {
        public int IOA_Id
        {
            get { return this.Id; }
            private set
            {
                if (this.Id != value)
                {
                    this.Id = value;
                    this.OnPropertyChanged("IOA_Id");
                }
            }
        }
        /// <summary>
        /// IOA_IOS_Id and IOA_IOE_Id have no base counterpart, so each keeps its own private field.
        /// </summary>
        private int _IOA_IOS_Id;
        public int IOA_IOS_Id
        {
            get { return this._IOA_IOS_Id; }
            private set
            {
                if (this._IOA_IOS_Id != value)
                {
                    this._IOA_IOS_Id = value;
                    this.OnPropertyChanged("IOA_IOS_Id");
                }
            }
        }
        private int _IOA_IOE_Id;
        public int IOA_IOE_Id
        {
            get { return this._IOA_IOE_Id; }
            private set
            {
                if (this._IOA_IOE_Id != value)
                {
                    this._IOA_IOE_Id = value;
                    this.OnPropertyChanged("IOA_IOE_Id");
                }
            }
        }
        private bool _IOA_Mandatory;
        public bool IOA_Mandatory
        {
            get { return this._IOA_Mandatory; }
            private set
            {
                if (this._IOA_Mandatory != value)
                {
                    this._IOA_Mandatory = value;
                    this.OnPropertyChanged("IOA_Mandatory");
                }
            }
        }
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetInternetOrderElementActives(OFF_Id, 0);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetInternetOrderElementActives(OFF_Id, id);
        }
        public override void Load(DataRow dr)
        {
            // The item's office id comes from the row itself, not from the OFF_Id argument passed
            // to GetAll or GetSingle.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.IOA_Id = (int)dr["IOA_Id"];
            this.IOA_IOS_Id = (int)dr["IOA_IOS_Id"];
            this.IOA_IOE_Id = (int)dr["IOA_IOE_Id"];
            // The (Boolean) unboxing cast needs a boolean column value; DBNull or another type
            // throws InvalidCastException.
            this.IOA_Mandatory = (Boolean)dr["IOA_Mandatory"];
        }
    }
}
