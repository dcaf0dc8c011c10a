/*
 * Wraps one cached product group row of an office as a selectable item whose column-named
 * properties read and write the base Id, Name, Code and Active values. GetAll and GetSingle fetch
 * a DataSet through the server cache interface, and Load fills the item from one DataRow of it.
 * GetAll differs from GetSingle only by passing 0 in place of an id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached product group of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ProductGroup : SelectableItem
    {

        /// <summary>
        /// Each setter raises PropertyChanged under the column name, not the base property name,
        /// and only when the value actually changes, so reloading an unchanged row notifies
        /// nothing.
        /// </summary>
        public int PRG_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PRG_Id"); } } }
        public string PRG_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("PRG_Name"); } } }
        public string PRG_Code { get { return Code; } private set { if (Code != value) { Code = value; OnPropertyChanged("PRG_Code"); } } }
        public bool PRG_Active { get { return Active; } private set { if (Active != value) { Active = value; OnPropertyChanged("PRG_Active"); } } }

        public override void Load(DataRow dr)
        {
            // Every column is cast directly, so a DBNull or a value of another type in any of
            // these five columns throws InvalidCastException and leaves the item partly loaded.
            OFF_Id = (int)dr["OFF_Id"];
            PRG_Id = (int)dr["PRG_Id"];
            PRG_Name = (string)dr["PRG_Name"];
            PRG_Code = (string)dr["PRG_Code"];
            PRG_Active = (bool)dr["PRG_Active"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetProductGroups(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetProductGroups(OFF_Id, id);
        }
    }
}
