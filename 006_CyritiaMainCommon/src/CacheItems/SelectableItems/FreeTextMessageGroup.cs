/*
 * Loads a free-text message group from an ADO.NET DataSet row rather than a typed model. GetAll
 * and GetSingle both call GetFreeTextMessageGroups and differ only in the id they pass: 0 or the
 * requested id. Load reads OFF_Id, FMG_Id and FMG_Name from a DataRow by column name.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class FreeTextMessageGroup : SelectableItem
    {
        public int FMG_Id {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FMG_Name
        {
            get => Name;
            private set 
            {
                if (Name != value) 
                {
                    Name = value;
                    OnPropertyChanged();
                }
            }
        }

        public override DataSet GetAll(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetFreeTextMessageGroups(OFF_Id, 0);
        }

        public override DataSet GetSingle(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetFreeTextMessageGroups(OFF_Id, id);
        }

        /// <summary>
        /// The direct casts throw if a column is missing or holds DBNull. They also throw if the
        /// boxed value is not exactly int or string, so a long or short column fails the int
        /// unboxing.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            FMG_Id = (int)dr["FMG_Id"];
            FMG_Name = (string)dr["FMG_Name"];
        }
    }
}
