/*
 * Wraps one cached invoice-export collection setting as an item that outside code can read but not
 * change. Id, Name and Active map to inherited members, ICS_Descr maps to the model, and each
 * private setter notifies only on a real change. GetData fetches the records and Load copies one
 * in.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    using Cyritia.Main.Common.CacheItems.ImplementationV2;
    using Cyritia.Main.Model.Cache;
    using Cyritia.Main.Server.Interfaces;
    using System.Collections.Generic;

    public class InvoiceExportCollectionSetting : CacheItem<Model.Cache.InvoiceExportCollectionSetting>
    {
        public int ICS_Id
        {
            get => this.Id;
            private set
            {
                if (this.Id != value)
                {
                    this.Id = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string ICS_Name
        {
            get => this.Name;
            private set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Description is the only value kept in _model. A null-to-"" change still raises a
        /// notification.
        /// </summary>
        public string ICS_Descr
        {
            get => this._model.ICS_Descr;
            private set
            {
                if (this._model.ICS_Descr != value)
                {
                    this._model.ICS_Descr = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool ICS_Active
        {
            get => this.Active;
            private set
            {
                if (this.Active != value)
                {
                    this.Active = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetInvoiceExportCollectionSettings(OFF_Id, ids);
        }

        /// <summary>
        /// OFF_Id is assigned without notification. The others notify only if different.
        /// </summary>
        public override void Load(Model.Cache.InvoiceExportCollectionSetting model)
        {
            this.OFF_Id = model.OFF_Id;
            this.ICS_Id = model.Id;
            this.ICS_Name = model.Name;
            this.ICS_Descr = model.ICS_Descr;
            this.ICS_Active = model.IsActive;
        }
    }
}
