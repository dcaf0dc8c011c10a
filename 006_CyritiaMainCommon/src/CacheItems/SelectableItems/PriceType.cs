/*
 * DataSet-based selectable item for price types. GetAll and GetSingle call the same cache method:
 * GetAll passes no id list, and GetSingle passes a list built from one id. Load reads the id and
 * the name by column name from a DataRow.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class PriceType : SelectableItem
    {
        public int PTY_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(PTY_Id));
                }
            }
        }
        public string PTY_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(PTY_Name));
                }
            }
        }

        public override DataSet GetAll(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // A null id list asks for every price type.
            return cacheDataSource.GetPriceTypes(OFF_Id, null);
        }
        public override DataSet GetSingle(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // The data source takes a list of ids, so the single id is wrapped into a list before
            // the call.
            return cacheDataSource.GetPriceTypes(OFF_Id, Util.GetIdListFromId(id));
        }
        public override void Load(DataRow dr)
        {
            // Both casts are unchecked, so a DBNull or a differently typed column throws
            // InvalidCastException instead of loading a default value.
            PTY_Id = (int)dr["PTY_Id"];
            PTY_Name = (string)dr["PTY_Name"];
        }
    }
}
