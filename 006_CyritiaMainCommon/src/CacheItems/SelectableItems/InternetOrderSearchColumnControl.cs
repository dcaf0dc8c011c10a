/*
 * Describes one search column control row (id, name, control name, format, terminology and order)
 * loaded from a DataRow. GetAll and GetSingle query GetInternetOrderSearchColumnControls for an
 * office, GetAll with id 0 and GetSingle with a given id. Load then casts each column into its
 * property. Id, name and order map to base members, and the three other strings use private
 * fields. The setters notify only when the value changes, and because string != compares contents,
 * reassigning an equal string raises nothing.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class InternetOrderSearchColumnControl : SelectableItem
    {
        public int ISC_Id
        {
            get { return this.Id; }
            private set
            {
                if (this.Id != value)
                {
                    this.Id = value;
                    this.OnPropertyChanged("ISC_Id");
                }
            }
        }
        public string ISC_Name
        {
            get { return this.Name; }
            private set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                    this.OnPropertyChanged("ISC_Name");
                }
            }
        }
        /// <summary>
        /// Control name, format and terminology have no base member, so each of them keeps its own
        /// backing field.
        /// </summary>
        private string _ISC_ControlName;
        public string ISC_ControlName
        {
            get { return this._ISC_ControlName; }
            private set
            {
                if (this._ISC_ControlName != value)
                {
                    this._ISC_ControlName = value;
                    this.OnPropertyChanged("ISC_ControlName");
                }
            }
        }
        private string _ISC_Format;
        public string ISC_Format
        {
            get { return this._ISC_Format; }
            private set
            {
                if (this._ISC_Format != value)
                {
                    this._ISC_Format = value;
                    this.OnPropertyChanged("ISC_Format");
                }
            }
        }
        private string _ISC_Terminology;
        public string ISC_Terminology
        {
            get { return this._ISC_Terminology; }
            private set
            {
                if (this._ISC_Terminology != value)
                {
                    this._ISC_Terminology = value;
                    this.OnPropertyChanged("ISC_Terminology");
                }
            }
        }
        /// <summary>
        /// Stored in base Order, so writing ISC_Order and writing Order change the same value.
        /// </summary>
        public int ISC_Order
        {
            get { return this.Order; }
            private set
            {
                if (this.Order != value)
                {
                    this.Order = value;
                    this.OnPropertyChanged("ISC_Order");
                }
            }
        }
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetInternetOrderSearchColumnControls(OFF_Id, 0);
        }
        /// <summary>
        /// GetSingle passes the requested id where GetAll passes 0; both return the cache source's
        /// whole DataSet.
        /// </summary>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetInternetOrderSearchColumnControls(OFF_Id, id);
        }
        /// <summary>
        /// No OFF_Id is read here, unlike the active and setting items. Each string column must be
        /// non-null, because casting DBNull to string throws InvalidCastException.
        /// </summary>
        public override void Load(DataRow dr)
        {
            this.ISC_Id = (int)dr["ISC_Id"];
            this.ISC_Name = (string)dr["ISC_Name"];
            this.ISC_ControlName = (string)dr["ISC_ControlName"];
            this.ISC_Format = (string)dr["ISC_Format"];
            this.ISC_Terminology = (string)dr["ISC_Terminology"];
            this.ISC_Order = (int)dr["ISC_Order"];
        }
    }
}
