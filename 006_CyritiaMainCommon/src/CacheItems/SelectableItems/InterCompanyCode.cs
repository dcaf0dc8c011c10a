/*
 * Wraps one cached inter-company code as a bindable item. Load copies the office id, id, code,
 * name, description and active flag from the model. Id, code, name and the active flag are stored
 * on base-class members, while the description goes into the held _model. Each private setter
 * raises a notification named after its property, and only when the value actually changes.
 * GetData asks the cache source for the codes of one office, limited to the given ids.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class InterCompanyCode : CacheItem<Model.Cache.InterCompanyCode>
    {
        public int ICC_Id
        {
            get { return this.Id; }
            private set
            {
                if (this.Id != value)
                {
                    this.Id = value;
                    this.OnPropertyChanged("ICC_Id");
                }
            }
        }
        public string ICC_Code
        {
            get { return this.Code; }
            private set
            {
                if (this.Code != value)
                {
                    this.Code = value;
                    this.OnPropertyChanged("ICC_Code");
                }
            }
        }
        public string ICC_Name
        {
            get { return this.Name; }
            private set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                    this.OnPropertyChanged("ICC_Name");
                }
            }
        }
        /// <summary>
        /// Reads and writes _model directly, so the value is whatever that object holds, with no
        /// separate field on this class.
        /// </summary>
        public string ICC_Descr
        {
            get { return this._model.ICC_Descr; }
            private set
            {
                if (this._model.ICC_Descr != value)
                {
                    this._model.ICC_Descr = value;
                    this.OnPropertyChanged("ICC_Descr");
                }
            }
        }
        public bool ICC_Active
        {
            get { return this.Active; }
            private set
            {
                if (this.Active != value)
                {
                    this.Active = value;
                    this.OnPropertyChanged("ICC_Active");
                }
            }
        }
        /// <summary>
        /// Only OFF_Id and ids are forwarded to GetInterCompanyCodes; parentIds is not consulted.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetInterCompanyCodes(OFF_Id, ids);
        }
        /// <summary>
        /// Unlike Image.Load, this sets the base OFF_Id from the model before the other values, and
        /// the model's IsActive maps onto ICC_Active.
        /// </summary>
        public override void Load(Model.Cache.InterCompanyCode model)
        {
            this.OFF_Id = model.OFF_Id;
            this.ICC_Id = model.Id;
            this.ICC_Code = model.Code;
            this.ICC_Name = model.Name;
            this.ICC_Descr = model.ICC_Descr;
            this.ICC_Active = model.IsActive;
        }
    }
}
