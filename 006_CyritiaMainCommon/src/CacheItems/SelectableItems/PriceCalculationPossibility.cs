/*
 * Holds one row as a SelectableItem: GetAll and GetSingle fetch a DataSet through
 * ICache.GetPriceCalculationPossibilities, with GetAll passing 0 instead of an id. Load copies
 * four DataRow columns into properties that notify only on real changes.
 */
using System.Data;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;


namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class PriceCalculationPossibility : SelectableItem
    {
        private int _PCP_PPT_Id;
        private int _PCP_PMO_Id;

        public int PCP_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(PCP_Id));
                }
            }
        }

        public int PCP_PPT_Id
        {
            get => _PCP_PPT_Id;
            private set
            {
                if (_PCP_PPT_Id != value)
                {
                    _PCP_PPT_Id = value;
                    OnPropertyChanged(nameof(PCP_PPT_Id));
                }
            }
        }

        public int PCP_PMO_Id
        {
            get => _PCP_PMO_Id;
            private set
            {
                if (_PCP_PMO_Id != value)
                {
                    _PCP_PMO_Id = value;
                    OnPropertyChanged(nameof(PCP_PMO_Id));
                }
            }
        }

        public string PCP_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(PCP_Name));
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceCalculationPossibilities(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPriceCalculationPossibilities(OFF_Id, id);
        }

        /// <summary>
        /// Unlike PriceAddServicePrice.Load, this sets neither OFF_Id nor Active, so both keep
        /// their earlier values. Each cast needs a non-DBNull column of the exact type, or it
        /// throws InvalidCastException.
        /// </summary>
        public override void Load(DataRow dr)
        {
            PCP_Id = (int)dr["PCP_Id"];
            PCP_PPT_Id = (int)dr["PCP_PPT_Id"];
            PCP_PMO_Id = (int)dr["PCP_PMO_Id"];
            PCP_Name = (string)dr["PCP_Name"];
        }
    }
}
