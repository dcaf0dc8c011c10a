/*
 * Represents one internet order element row from a DataSet-based cache. GetAll and GetSingle both
 * query GetInternetOrderElements for an office: GetAll passes 0 as the id, and GetSingle passes
 * the requested id. Load fills the properties from a DataRow. Id, name and order live on base
 * members, and the control name has its own field. Each setter notifies only on a real change.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class InternetOrderElement : SelectableItem
    {
        public int IOE_Id
        {
            get { return this.Id; }
            private set
            {
                if (this.Id != value)
                {
                    this.Id = value;
                    this.OnPropertyChanged("IOE_Id");
                }
            }
        }
        public string IOE_Name
        {
            get { return this.Name; }
            private set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                    this.OnPropertyChanged("IOE_Name");
                }
            }
        }
        /// <summary>
        /// Backing field for IOE_ControlName, the only value in this class that is not kept on the
        /// base class.
        /// </summary>
        private string _IOE_ControlName;
        public string IOE_ControlName
        {
            get { return this._IOE_ControlName; }
            private set
            {
                if (this._IOE_ControlName != value)
                {
                    this._IOE_ControlName = value;
                    this.OnPropertyChanged("IOE_ControlName");
                }
            }
        }
        public int IOE_Order
        {
            get { return this.Order; }
            private set
            {
                if (this.Order != value)
                {
                    this.Order = value;
                    this.OnPropertyChanged("IOE_Order");
                }
            }
        }
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetInternetOrderElements(OFF_Id, 0);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetInternetOrderElements(OFF_Id, id);
        }
        /// <summary>
        /// Each direct cast throws InvalidCastException if its column holds DBNull, and a missing
        /// column throws from the indexer, so the row must supply all four columns with non-null
        /// values. OFF_Id is not read here.
        /// </summary>
        public override void Load(DataRow dr)
        {
            this.IOE_Id = (int)dr["IOE_Id"];
            this.IOE_Name = (string)dr["IOE_Name"];
            this.IOE_ControlName = (string)dr["IOE_ControlName"];
            this.IOE_Order = (int)dr["IOE_Order"];
        }
    }
}
