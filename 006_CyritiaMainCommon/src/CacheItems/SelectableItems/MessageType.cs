/*
 * Caches one message type through the DataSet-based SelectableItem base. GetAll and GetSingle call
 * the same server cache method, and Load reads one DataRow into fields held in this class.
 */
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class MessageType : SelectableItem
    {
        /// <summary>
        /// These are backing fields for values that the wrappers below do not map onto base fields.
        /// </summary>
        private int _MET_RET_Id;
        private bool _MET_FreightBill;
        private bool _MET_PackageLabel;

        #region Properties

        public int MET_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(MET_Id)); } } }
        public int MET_RET_Id { get => _MET_RET_Id; private set { if (_MET_RET_Id != value) { _MET_RET_Id = value; OnPropertyChanged(nameof(MET_RET_Id)); } } }
        public string MET_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(MET_Name)); } } }
        public bool MET_FreightBill { get => _MET_FreightBill; private set { if (_MET_FreightBill != value) { _MET_FreightBill = value; OnPropertyChanged(nameof(MET_FreightBill)); } } }
        public bool MET_PackageLabel { get => _MET_PackageLabel; private set { if (_MET_PackageLabel != value) { _MET_PackageLabel = value; OnPropertyChanged(nameof(MET_PackageLabel)); } } }

        #endregion

        #region Methods

        #region CRUD

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes 0 as the id, where GetSingle passes the requested id to the same call.
            return cacheDataSource.GetMessageTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetMessageTypes(OFF_Id, id);
        }

        /// <summary>
        /// Columns are read by name with direct casts, so a missing column throws and a DBNull
        /// value makes the cast fail. OFF_Id is not set from the row.
        /// </summary>
        public override void Load(DataRow dr)
        {
            MET_Id = (int)dr["MET_Id"];
            MET_RET_Id = (int)dr["MET_RET_Id"];
            MET_Name = (string)dr["MET_Name"];
            MET_FreightBill = (bool)dr["MET_FreightBill"];
            MET_PackageLabel = (bool)dr["MET_PackageLabel"];
        }

        #endregion

        #endregion
    }
}
