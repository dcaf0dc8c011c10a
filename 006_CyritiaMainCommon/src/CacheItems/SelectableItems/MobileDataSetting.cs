/*
 * Caches one mobile data setting as a name and a string value with a change time, on a
 * DataSet-based base that also holds Changed. GetAll and GetSingle call the same server cache
 * method, and Load reads one DataRow.
 */
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class MobileDataSetting : SelectableItemWithChanged, ISelectableMobileDataSetting, ICacheItemInterface
    {
        private string _MSE_Value;

        #region Properties

        public int MSE_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(MSE_Id)); } } }
        public string MSE_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(MSE_Name)); } } }
        public string MSE_Value { get => _MSE_Value; private set { if (_MSE_Value != value) { _MSE_Value = value; OnPropertyChanged(nameof(MSE_Value)); } } }
        /// <summary>
        /// The change time is kept in the base Changed field.
        /// </summary>
        public DateTime MSE_Changed { get => Changed; private set { if (Changed != value) { Changed = value; OnPropertyChanged(nameof(MSE_Changed)); } } }

        #endregion

        #region Methods

        #region CRUD

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes 0 as the id; GetSingle passes the requested id to the same call.
            return cacheDataSource.GetMobileDataSettings(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetMobileDataSettings(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            // Unlike MessageType, this Load also sets OFF_Id from the row. Every column is cast
            // directly, so a DBNull value or a missing column throws.
            OFF_Id = (int)dr["OFF_Id"];
            MSE_Id = (int)dr["MSE_Id"];
            MSE_Name = (string)dr["MSE_Name"];
            MSE_Value = (string)dr["MSE_Value"];
            MSE_Changed = (DateTime)dr["MSE_Changed"];
        }

        #endregion

        #endregion
    }
}
