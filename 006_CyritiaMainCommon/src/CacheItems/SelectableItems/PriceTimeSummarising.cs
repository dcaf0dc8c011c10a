/*
 * DataSet-based selectable item for price time summarising entries. GetAll and GetSingle call the
 * same cache method and differ only in the id they pass: 0 for GetAll, the requested id for
 * GetSingle. Load reads the id and the name by column name from one DataRow.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class PriceTimeSummarising : SelectableItem
    {
        public int PTS_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(PTS_Id));
                }
            }
        }
        public string PTS_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(PTS_Name));
                }
            }
        }

        public override DataSet GetAll(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // GetSingle passes a real id to this same method, while GetAll passes 0 for the full
            // set.
            return cacheDataSource.GetPriceTimeSummarisings(OFF_Id, 0);
        }
        public override DataSet GetSingle(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPriceTimeSummarisings(OFF_Id, id);
        }
        public override void Load(DataRow dr)
        {
            // Direct casts throw InvalidCastException if a column holds DBNull or a value of
            // another type, so both columns must be present and non-null.
            PTS_Id = (int)dr["PTS_Id"];
            PTS_Name = (string)dr["PTS_Name"];
        }
    }
}
