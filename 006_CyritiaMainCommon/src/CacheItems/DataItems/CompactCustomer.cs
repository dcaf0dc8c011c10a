/*
 * Wraps a cached compact customer model. Each CUS_ property maps either to the base item's Id,
 * Code, Name and Active or directly to fields of _model. Load copies a fetched model in through
 * the private setters, so only values that differ raise a change notification, under the CUS_
 * property name.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class CompactCustomer : CacheItem<Model.Cache.CompactCustomer>
    {
        /// <summary>
        /// Example: loading a model with the same id leaves Id alone and raises nothing, while a
        /// new id updates Id and notifies CUS_Id.
        /// </summary>
        public int CUS_Id {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(CUS_Id)); } }
        }

        public bool CUS_MainCustomer {
            get { return _model.CUS_MainCustomer; }
            private set { if (_model.CUS_MainCustomer != value) { _model.CUS_MainCustomer = value; OnPropertyChanged(nameof(CUS_MainCustomer)); } }
        }

        public string CUS_CustomerNumber {
            get { return _model.CUS_CustomerNumber; }
            private set { if (_model.CUS_CustomerNumber != value) { _model.CUS_CustomerNumber = value; OnPropertyChanged(nameof(CUS_CustomerNumber)); } }
        }

        public string CUS_CustomerCode {
            get { return Code; }
            private set { if (Code != value) { Code = value; OnPropertyChanged(nameof(CUS_CustomerCode)); } }
        }

        public string CUS_Name {
            get { return Name; }
            private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(CUS_Name)); } }
        }

        public string CUS_Phone1 {
            get { return _model.CUS_Phone1; }
            private set { if (_model.CUS_Phone1 != value) { _model.CUS_Phone1 = value; OnPropertyChanged(nameof(CUS_Phone1)); } }
        }

        public DateTime CUS_ChangedDate {
            get { return _model.CUS_ChangedDate; }
            private set { if (_model.CUS_ChangedDate != value) { _model.CUS_ChangedDate = value; OnPropertyChanged(nameof(CUS_ChangedDate)); } }
        }

        public bool CUS_Active {
            get { return Active; }
            private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(CUS_Active)); } }
        }

        /// <summary>
        /// Customers are fetched by office and ids alone through GetCompactCustomers.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetCompactCustomers(OFF_Id, ids);
        }

        /// <summary>
        /// Name and IsActive from the model feed CUS_Name and CUS_Active, which store them in the
        /// base item's Name and Active.
        /// </summary>
        public override void Load(Model.Cache.CompactCustomer model)
        {
            // The office id is set directly on the base item with no CUS_ notification.
            OFF_Id = model.OFF_Id;
            CUS_Id = model.Id;
            CUS_MainCustomer = model.CUS_MainCustomer;
            CUS_CustomerNumber = model.CUS_CustomerNumber;
            CUS_CustomerCode = model.CUS_CustomerCode;
            CUS_Name = model.Name;
            CUS_Phone1 = model.CUS_Phone1;
            CUS_ChangedDate = model.CUS_ChangedDate;
            CUS_Active = model.IsActive;
        }
    }
}
