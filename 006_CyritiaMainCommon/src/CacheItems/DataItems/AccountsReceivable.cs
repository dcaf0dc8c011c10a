/*
 * Represents one accounts-receivable setup row: its own id, a parent group id kept in the base
 * ParentId, an ARE_IPT_Id value and five optional account ids. All three fetch overloads call
 * GetAccountsReceivables on the cache source and differ only in the filter lists they pass:
 * neither, parent ids decoded from a key, or one id. Load copies a DataRow into the properties,
 * and each setter raises PropertyChanged only on a real change. The ICache given at construction
 * lets the item look up its fuel extra rate rules on demand.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class AccountsReceivable : DataItem
    {
        /// <summary>
        /// Used only by FuelExtraRateRules; if it is null, reading that property throws
        /// NullReferenceException.
        /// </summary>
        protected readonly ICache _cache;

        private int _ARE_IPT_Id;
        /// <summary>
        /// Load reads these five through Util.CheckForNullableInteger rather than the direct int
        /// cast used for the id columns.
        /// </summary>
        private int? _ARE_ACC_Id_Receivable;
        private int? _ARE_ACC_Id_Advance;
        private int? _ARE_ACC_Id_Depreciation;
        private int? _ARE_ACC_Id_BankFees;
        private int? _ARE_ACC_Id_ExchangeLoss;


        /// <summary>
        /// Backed by the base Id field, but PropertyChanged is raised under the name ARE_Id.
        /// </summary>
        public new int ARE_Id
        {
            get{ return Id;}
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("ARE_Id");
                }
            }
        }

        /// <summary>
        /// Backed by the base ParentId; the parent-key GetAll overload passes group ids as its
        /// parent filter.
        /// </summary>
        public new int ARE_ARG_Id
        {
            get{ return ParentId;}
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged("ARE_ARG_Id");
                }
            }
        }

        public int ARE_IPT_Id
        {
            get{ return _ARE_IPT_Id;}
            private set
            {
                if (_ARE_IPT_Id != value)
                {
                    _ARE_IPT_Id = value;
                    OnPropertyChanged("ARE_IPT_Id");
                }
            }
        }

        public int? ARE_ACC_Id_Receivable
        {
            get{ return _ARE_ACC_Id_Receivable;}
            private set
            {
                // For int? values != is false when both sides are null, so reloading a null column
                // raises no event.
                if ( _ARE_ACC_Id_Receivable  != value )
                {
                    _ARE_ACC_Id_Receivable  = value;
                    OnPropertyChanged("ARE_ACC_Id_Receivable");
                }
            }
        }
        
        public int? ARE_ACC_Id_Advance
        {
            get{ return _ARE_ACC_Id_Advance;}
            private set
            {
                if ( _ARE_ACC_Id_Advance  != value )
                {
                    _ARE_ACC_Id_Advance  = value;
                    OnPropertyChanged("ARE_ACC_Id_Advance");
                }
            }
        }
        
        public int? ARE_ACC_Id_Depreciation
        {
            get{ return _ARE_ACC_Id_Depreciation;}
            private set
            {
                if ( _ARE_ACC_Id_Depreciation  != value )
                {
                    _ARE_ACC_Id_Depreciation  = value;
                    OnPropertyChanged("ARE_ACC_Id_Depreciation");
                }
            }
        }
 
        public int? ARE_ACC_Id_BankFees
        {
            get{ return _ARE_ACC_Id_BankFees;}
            private set
            {
                if ( _ARE_ACC_Id_BankFees  != value )
                {
                    _ARE_ACC_Id_BankFees  = value;
                    OnPropertyChanged("ARE_ACC_Id_BankFees");
                }
            }
        }      

        public int? ARE_ACC_Id_ExchangeLoss
        {
            get{ return _ARE_ACC_Id_ExchangeLoss;}
            private set
            {
                if ( _ARE_ACC_Id_ExchangeLoss  != value )
                {
                    _ARE_ACC_Id_ExchangeLoss  = value;
                    OnPropertyChanged("ARE_ACC_Id_ExchangeLoss");
                }
            }
        }


        public override void Load(DataRow dr)
        {
            // OFF_Id is set first; the non-null id columns are cast straight to int and throw
            // InvalidCastException on DBNull, while the five account columns go through the
            // nullable helper.
            OFF_Id = (int)dr["OFF_Id"];
            ARE_Id = (int)dr["ARE_Id"];
            ARE_ARG_Id = (int)dr["ARE_ARG_Id"];
            ARE_IPT_Id = (int)dr["ARE_IPT_Id"];
            ARE_ACC_Id_Receivable = Util.CheckForNullableInteger(dr["ARE_ACC_Id_Receivable"]);
            ARE_ACC_Id_Advance = Util.CheckForNullableInteger(dr["ARE_ACC_Id_Advance"]);
            ARE_ACC_Id_Depreciation = Util.CheckForNullableInteger(dr["ARE_ACC_Id_Depreciation"]);
            ARE_ACC_Id_BankFees = Util.CheckForNullableInteger(dr["ARE_ACC_Id_BankFees"]);
            ARE_ACC_Id_ExchangeLoss = Util.CheckForNullableInteger(dr["ARE_ACC_Id_ExchangeLoss"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
           // Passes null for both the parent filter and the id filter.
           return cacheDataSource.GetAccountsReceivables(OFF_Id, null, null);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
           // The parent key may carry several ids; Util.GetIdListFromKey splits it into the list
           // passed as the parent filter.
           List<int> parentIds = Util.GetIdListFromKey(parentKey);
           return cacheDataSource.GetAccountsReceivables(OFF_Id, parentIds, null );
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
           // Wraps the single id in a list so it uses the same id-filter argument as a batch
           // lookup would.
           return cacheDataSource.GetAccountsReceivables(OFF_Id, null, Util.GetIdListFromId(id));
        }

        /// <summary>
        /// Recomputed on every read from the shared cache, filtered by this item's office and
        /// ARE_Id; nothing is stored here, so each access repeats the lookup.
        /// </summary>
        public List<FuelExtraRateRule> FuelExtraRateRules => _cache.FuelExtraRateRules.GetAll(OFF_Id, ARE_Id);

        public AccountsReceivable(ICache cache)
        {
            _cache = cache;
        }
    }
}
