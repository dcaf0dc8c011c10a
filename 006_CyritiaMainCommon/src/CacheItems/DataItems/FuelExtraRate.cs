/*
 * Holds one cached fuel extra rate row: its id, its group id, a start date and a rate, loaded from
 * a DataRow through change-notifying private setters. The id and group id live in the base
 * DataItem's Id and ParentId. The three fetch methods call GetFuelExtraRates with different
 * argument positions filled. The cache handed to the constructor lets FuelExtraRateRules look up
 * the rules for this rate.
 */
using System.Collections.Generic;

using System.Data;



using NodaTime;



using Cyritia.Main.Common.CacheItems.Implementation;

using Cyritia.Main.Server.Interfaces;

using Cyritia.Main.Utility;



namespace Cyritia.Main.Common.CacheItems.DataItems

{

    public class FuelExtraRate : DataItem

    {
        /// <summary>
        /// Set only by the constructor and read only by FuelExtraRateRules.
        /// </summary>
        protected readonly ICache _cache;

        public int FER_Id

        {

            get { return Id; }

            private set

            {

                if (Id != value)

                {

                    Id = value;



                    OnPropertyChanged(nameof(FER_Id));
                }
            }
        }

        public int FER_FEG_Id

        {

            get { return ParentId; }

            private set

            {

                if (ParentId != value)

                {

                    ParentId = value;



                    OnPropertyChanged(nameof(FER_FEG_Id));
                }
            }
        }



        private LocalDate _FER_DateFrom;

        public LocalDate FER_DateFrom

        {

            get { return _FER_DateFrom; }

            private set

            {

                if (this._FER_DateFrom != value)

                {

                    this._FER_DateFrom = value;



                    OnPropertyChanged(nameof(FER_DateFrom));
                }
            }
        }



        private decimal _FER_Rate;

        public decimal FER_Rate

        {

            get { return _FER_Rate; }

            private set

            {

                if (this._FER_Rate != value)

                {

                    this._FER_Rate = value;



                    OnPropertyChanged(nameof(FER_Rate));
                }
            }
        }



        /// <summary>
        /// Assigns FER_Id and OFF_Id, which FuelExtraRateRules later passes to the cache, so rules
        /// are fetched for this row only after Load has run.
        /// </summary>
        public override void Load(DataRow dr)

        {

            OFF_Id = (int)dr["OFF_Id"];

            FER_Id = (int)dr["FER_Id"];

            FER_FEG_Id = (int)dr["FER_FEG_Id"];

            // Only the date goes through a null-checking helper; Id, group id and rate are plain
            // casts, which throw InvalidCastException on DBNull.
            FER_DateFrom = Util.CheckForNullLocalDate(dr["FER_DateFrom"]);

            FER_Rate = (decimal)dr["FER_Rate"];
        }



        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Both filters are 0: the second argument is the parent group id and the third is the
            // single rate id.
            return cacheDataSource.GetFuelExtraRates(OFF_Id, 0, 0);
        }



        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)

        {

            int parentId = Util.GetIdFromKey(parentKey);

            // Fills only the parent position, so rows are filtered by group.
            return cacheDataSource.GetFuelExtraRates(OFF_Id, parentId, 0);
        }



        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)

        {

            // Fills only the id position and leaves the parent position at 0.
            return cacheDataSource.GetFuelExtraRates(OFF_Id, 0, id);
        }

        /// <summary>
        /// Evaluated on every read rather than stored: each access calls GetAll on the cache's rule
        /// collection with this row's OFF_Id and FER_Id.
        /// </summary>
        public List<FuelExtraRateRule> FuelExtraRateRules => this._cache.FuelExtraRateRules.GetAll(this.OFF_Id, this.FER_Id);
        public FuelExtraRate(ICache cache)
        {
            this._cache = cache;
        }
    }

}
