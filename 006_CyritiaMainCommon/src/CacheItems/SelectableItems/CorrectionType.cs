/*
 * Wraps one cached correction type row. Load copies the office, id and name columns of a DataRow
 * into the base Id and Name through the CTY_ properties. GetAll and GetSingle fetch the office's
 * rows through one cache call.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached correction type of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class CorrectionType : SelectableItem
    {

        /// <summary>
        /// Raises the change notice under the CTY_ name only when the stored id actually differs.
        /// </summary>
        public int CTY_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CTY_Id"); } } }
        public string CTY_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("CTY_Name"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CTY_Id = (int)dr["CTY_Id"];
            CTY_Name = Util.CheckForNullString(dr["CTY_Name"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetCorrectionTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetCorrectionTypes(OFF_Id, id);
        }
    }
}
