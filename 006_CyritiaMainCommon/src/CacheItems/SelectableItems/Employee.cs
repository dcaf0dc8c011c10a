/*
 * Wraps a cached employee model as a bindable selectable item and resolves the records it points
 * to through an injected ICache. GetData fetches employees by OFF_Id and ids, and Load copies each
 * model field in through private setters that notify only on real changes. PostLoadActions
 * rebuilds the display Name from the first and last names. Id and Active live in base-class
 * properties, the call number in _model.Code, and everything else on _model. Supplier, pricing
 * setting and country are looked up again on every read, keyed by OFF_Id and the stored foreign
 * ids.
 */
using Cyritia.Main.Server.Interfaces;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class Employee : ImplementationV2.CacheItem<Model.Cache.Employee>
    {
        /// <summary>
        /// Assigned only in the constructor and used by every related-record property below. Those
        /// properties need it non-null, while Load and the EMP_ fields never touch it.
        /// </summary>
        protected readonly ICache _cache;

        public int EMP_Id
        {
            // The id is kept in the base Id, so base-class code and EMP_Id always agree.
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(EMP_Id));
                }
            }
        }
        public int EMP_SUP_Id
        {
            // This foreign id is read by SupplierName, by Supplier and, through Supplier, by
            // ResourcePriceSetting.
            get => _model.EMP_SUP_Id;
            private set
            {
                if (_model.EMP_SUP_Id != value)
                {
                    _model.EMP_SUP_Id = value;
                    OnPropertyChanged(nameof(EMP_SUP_Id));
                }
            }
        }
        public int EMP_COU_Id
        {
            get => _model.EMP_COU_Id;
            private set
            {
                if (_model.EMP_COU_Id != value)
                {
                    _model.EMP_COU_Id = value;
                    OnPropertyChanged(nameof(EMP_COU_Id));
                }
            }
        }
        public int EMP_RPS_Id
        {
            // When nonzero, this wins over the supplier's pricing setting in ResourcePriceSetting.
            get => _model.EMP_RPS_Id;
            private set
            {
                if (_model.EMP_RPS_Id != value)
                {
                    _model.EMP_RPS_Id = value;
                    OnPropertyChanged(nameof(EMP_RPS_Id));
                }
            }
        }
        public int EMP_REG_Id
        {
            get => _model.EMP_REG_Id;
            private set
            {
                if (_model.EMP_REG_Id != value)
                {
                    _model.EMP_REG_Id = value;
                    OnPropertyChanged(nameof(EMP_REG_Id));
                }
            }
        }
        public int EMP_FEG_Id
        {
            get => _model.EMP_FEG_Id;
            private set
            {
                if (_model.EMP_FEG_Id != value)
                {
                    _model.EMP_FEG_Id = value;
                    OnPropertyChanged(nameof(EMP_FEG_Id));
                }
            }
        }
        public int EMP_CEG_Id
        {
            get => _model.EMP_CEG_Id;
            private set
            {
                if (_model.EMP_CEG_Id != value)
                {
                    _model.EMP_CEG_Id = value;
                    OnPropertyChanged(nameof(EMP_CEG_Id));
                }
            }
        }
        /// <summary>
        /// EMP_Driver is a plain bool, while the two No…Extra flags below are nullable and so allow
        /// a third, unset state.
        /// </summary>
        public bool EMP_Driver
        {
            get => _model.EMP_Driver;
            private set
            {
                if (_model.EMP_Driver != value)
                {
                    _model.EMP_Driver = value;
                    OnPropertyChanged(nameof(EMP_Driver));
                }
            }
        }
        public bool? EMP_NoFuelExtra
        {
            // Nullable comparison treats null as different from false, so loading false over null,
            // or null over false, still writes and notifies.
            get => _model.EMP_NoFuelExtra;
            private set
            {
                if (_model.EMP_NoFuelExtra != value)
                {
                    _model.EMP_NoFuelExtra = value;
                    OnPropertyChanged(nameof(EMP_NoFuelExtra));
                }
            }
        }
        public bool? EMP_NoCurrencyExtra
        {
            get => _model.EMP_NoCurrencyExtra;
            private set
            {
                if (_model.EMP_NoCurrencyExtra != value)
                {
                    _model.EMP_NoCurrencyExtra = value;
                    OnPropertyChanged(nameof(EMP_NoCurrencyExtra));
                }
            }
        }
        public bool EMP_AllowToRecalculateETAAutomatically
        {
            get => _model.EMP_AllowToRecalculateETAAutomatically;
            private set
            {
                if (_model.EMP_AllowToRecalculateETAAutomatically != value)
                {
                    _model.EMP_AllowToRecalculateETAAutomatically = value;
                    OnPropertyChanged(nameof(EMP_AllowToRecalculateETAAutomatically));
                }
            }
        }
        public bool EMP_AllowToRecalculateRouteAutomatically
        {
            get => _model.EMP_AllowToRecalculateRouteAutomatically;
            private set
            {
                if (_model.EMP_AllowToRecalculateRouteAutomatically != value)
                {
                    _model.EMP_AllowToRecalculateRouteAutomatically = value;
                    OnPropertyChanged(nameof(EMP_AllowToRecalculateRouteAutomatically));
                }
            }
        }
        public string EMP_FirstName
        {
            get => _model.EMP_FirstName;
            private set
            {
                // Each name setter rebuilds Name from both parts. Because Load sets the first name
                // before the last, Name briefly pairs the new first name with the old last name;
                // for example, going from Ann Lee to Bob Ray gives Bob Lee, then Bob Ray.
                if (_model.EMP_FirstName != value)
                {
                    _model.EMP_FirstName = value;
                    OnPropertyChanged(nameof(EMP_FirstName));
                    // Null parts concatenate as empty, so a first name of Ann with no last name
                    // gives "Ann " with a trailing space.
                    Name = EMP_FirstName + " " + EMP_LastName;
                }
            }
        }
        public string EMP_LastName
        {
            get => _model.EMP_LastName;
            private set
             {
                if (_model.EMP_LastName != value)
                {
                    _model.EMP_LastName = value;
                    OnPropertyChanged(nameof(EMP_LastName));
                    Name = EMP_FirstName + " " + EMP_LastName;
                }
            }
        }
        /// <summary>
        /// The call number is stored in the model's generic Code field, not in an EMP_ field.
        /// </summary>
        public string EMP_CallNo
        {
            get => _model.Code;
            private set
            {
                // Strings compare by value, so the same call number arriving as a new string
                // instance raises nothing.
                if (_model.Code != value)
                {
                    _model.Code = value;
                    OnPropertyChanged(nameof(EMP_CallNo));
                }
            }
        }
        public string EMP_Phone1
        {
            get => _model.EMP_Phone1;
            private set
            {
                if (_model.EMP_Phone1 != value)
                {
                    _model.EMP_Phone1 = value;
                    OnPropertyChanged(nameof(EMP_Phone1));
                }
            }
        }
        public string EMP_Phone2
        {
            get => _model.EMP_Phone2;
            private set
            {
                if (_model.EMP_Phone2 != value)
                {
                    _model.EMP_Phone2 = value;
                    OnPropertyChanged(nameof(EMP_Phone2));
                }
            }
        }
        public string EMP_PhoneMobile
        {
            get => _model.EMP_PhoneMobile;
            private set
            {
                if (_model.EMP_PhoneMobile != value)
                {
                    _model.EMP_PhoneMobile = value;
                    OnPropertyChanged(nameof(EMP_PhoneMobile));
                }
            }
        }
        public string EMP_EmailAddress
        {
            get => _model.EMP_EmailAddress;
            private set
            {
                if (_model.EMP_EmailAddress != value)
                {
                    _model.EMP_EmailAddress = value;
                    OnPropertyChanged(nameof(EMP_EmailAddress));
                }
            }
        }
        public string EMP_SMSPhoneNumber
        {
            get => _model.EMP_SMSPhoneNumber;
            private set
            {
                if (_model.EMP_SMSPhoneNumber != value)
                {
                    _model.EMP_SMSPhoneNumber = value;
                    OnPropertyChanged(nameof(EMP_SMSPhoneNumber));
                }
            }
        }
        public int EMP_StayTime
        {
            get => _model.EMP_StayTime;
            private set
            {
                if (_model.EMP_StayTime != value)
                {
                    _model.EMP_StayTime = value;
                    OnPropertyChanged(nameof(EMP_StayTime));
                }
            }
        }
        /// <summary>
        /// Both time factors are copied as given; no range or sign is checked here.
        /// </summary>
        public decimal EMP_ServiceTimeFactor
        {
            get => _model.EMP_ServiceTimeFactor;
            private set
            {
                if (_model.EMP_ServiceTimeFactor != value)
                {
                    _model.EMP_ServiceTimeFactor = value;
                    OnPropertyChanged(nameof(EMP_ServiceTimeFactor));
                }
            }
        }
        public decimal EMP_DrivingTimeFactor
        {
            get => _model.EMP_DrivingTimeFactor;
            private set
            {
                if (_model.EMP_DrivingTimeFactor != value)
                {
                    _model.EMP_DrivingTimeFactor = value;
                    OnPropertyChanged(nameof(EMP_DrivingTimeFactor));
                }
            }
        }
        public decimal? EMP_RoutingFallbackLocationLongitude
        {
            // These coordinates are nullable, so an unset location stays null instead of becoming
            // 0.
            get => _model.EMP_RoutingFallbackLocationLongitude;
            private set
            {
                if (_model.EMP_RoutingFallbackLocationLongitude != value)
                {
                    _model.EMP_RoutingFallbackLocationLongitude = value;
                    OnPropertyChanged(nameof(EMP_RoutingFallbackLocationLongitude));
                }
            }
        }
        public decimal? EMP_RoutingFallbackLocationLatitude
        {
            get => _model.EMP_RoutingFallbackLocationLatitude;
            private set
            {
                if (_model.EMP_RoutingFallbackLocationLatitude != value)
                {
                    _model.EMP_RoutingFallbackLocationLatitude = value;
                    OnPropertyChanged(nameof(EMP_RoutingFallbackLocationLatitude));
                }
            }
        }
        public decimal? EMP_RoutingHomeLocationLongitude
        {
            get => _model.EMP_RoutingHomeLocationLongitude;
            private set
            {
                if (_model.EMP_RoutingHomeLocationLongitude != value)
                {
                    _model.EMP_RoutingHomeLocationLongitude = value;
                    OnPropertyChanged(nameof(EMP_RoutingHomeLocationLongitude));
                }
            }
        }
        public decimal? EMP_RoutingHomeLocationLatitude
        {
            get => _model.EMP_RoutingHomeLocationLatitude;
            private set
            {
                if (_model.EMP_RoutingHomeLocationLatitude != value)
                {
                    _model.EMP_RoutingHomeLocationLatitude = value;
                    OnPropertyChanged(nameof(EMP_RoutingHomeLocationLatitude));
                }
            }
        }
        public bool EMP_SkipApproval
        {
            get => _model.EMP_SkipApproval;
            private set
            {
                if (_model.EMP_SkipApproval != value)
                {
                    _model.EMP_SkipApproval = value;
                    OnPropertyChanged(nameof(EMP_SkipApproval));
                }
            }
        }
        public bool EMP_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(EMP_Active));
                }
            }
        }
        /// <summary>
        /// DateTime equality compares ticks and ignores Kind, so a timestamp that differs only in
        /// Kind raises no notification.
        /// </summary>
        public DateTime EMP_Changed
        {
            get => _model.EMP_Changed;
            private set
            {
                if (_model.EMP_Changed != value)
                {
                    _model.EMP_Changed = value;
                    OnPropertyChanged(nameof(EMP_Changed));
                }
            }
        }

        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // Only OFF_Id and ids reach the query; parentIds is not passed on.
            return cacheDataSource.GetEmployees(OFF_Id, ids);
        }

        public override void Load(Model.Cache.Employee model)
        {
            // OFF_Id is copied from the record, so the lookup properties later query under the
            // same OFF_Id the employee was loaded with.
            OFF_Id = model.OFF_Id;
            EMP_Id = model.Id;
            EMP_SUP_Id = model.EMP_SUP_Id;
            EMP_COU_Id = model.EMP_COU_Id;
            EMP_RPS_Id = model.EMP_RPS_Id;
            EMP_REG_Id = model.EMP_REG_Id;
            EMP_FEG_Id = model.EMP_FEG_Id;
            EMP_CEG_Id = model.EMP_CEG_Id;
            EMP_Driver = model.EMP_Driver;
            EMP_NoFuelExtra = model.EMP_NoFuelExtra;
            EMP_NoCurrencyExtra = model.EMP_NoCurrencyExtra;
            EMP_AllowToRecalculateETAAutomatically = model.EMP_AllowToRecalculateETAAutomatically;
            EMP_AllowToRecalculateRouteAutomatically = model.EMP_AllowToRecalculateRouteAutomatically;
            // First name is set before last name; see the name setters for the interim Name this
            // produces, which PostLoadActions recomputes.
            EMP_FirstName = model.EMP_FirstName;
            EMP_LastName = model.EMP_LastName;
            EMP_CallNo = model.Code;
            EMP_Phone1 = model.EMP_Phone1;
            EMP_Phone2 = model.EMP_Phone2;
            EMP_PhoneMobile = model.EMP_PhoneMobile;
            EMP_EmailAddress = model.EMP_EmailAddress;
            EMP_SMSPhoneNumber = model.EMP_SMSPhoneNumber;
            EMP_StayTime = model.EMP_StayTime;
            EMP_ServiceTimeFactor = model.EMP_ServiceTimeFactor;
            EMP_DrivingTimeFactor = model.EMP_DrivingTimeFactor;
            EMP_RoutingFallbackLocationLatitude = model.EMP_RoutingFallbackLocationLatitude;
            EMP_RoutingFallbackLocationLongitude = model.EMP_RoutingFallbackLocationLongitude;
            // Latitude is set before longitude for each location, and each setter notifies on its
            // own, so observers can see a half-updated pair between the two calls.
            EMP_RoutingHomeLocationLatitude = model.EMP_RoutingHomeLocationLatitude;
            EMP_RoutingHomeLocationLongitude = model.EMP_RoutingHomeLocationLongitude;
            EMP_SkipApproval = model.EMP_SkipApproval;
            // IsActive, Id and Code are the model fields whose names differ from their EMP_
            // targets; all others map by identical name.
            EMP_Active = model.IsActive;
            EMP_Changed = model.EMP_Changed;
        }

        /// <summary>
        /// Built on every read. Null parts become empty, so an employee with neither name yields a
        /// single space.
        /// </summary>
        public string FirstAndLastName
        {
            get
            {
                return EMP_FirstName + " " + EMP_LastName;
            }
        }

        /// <summary>
        /// Joins call number, first name and last name with single spaces; for example, 12, Ann and
        /// Lee give "12 Ann Lee", and an empty call number leaves a leading space.
        /// </summary>
        public string CallNumberAndFirstAndLastName
        {
            get
            {
                return EMP_CallNo + " " + EMP_FirstName + " " + EMP_LastName;
            }
        }

        public override string NumberAndName
        {
            get
            {
                // If all three parts are empty, only the two separator spaces remain, which Trim
                // reduces to "", so the base Name is shown instead; any non-empty part returns the
                // untrimmed joined text.
                if (CallNumberAndFirstAndLastName.Trim() == "")
                {
                    return Name;
                }
                else
                {
                    return CallNumberAndFirstAndLastName;
                }
            }
        }

        public string SupplierName
        {
            get
            {
                // Each read asks the supplier cache again; nothing is memoised in this class.
                return _cache.Suppliers.GetName(OFF_Id, EMP_SUP_Id);
            }
        }

        public Supplier Supplier
        {
            get
            {
                // Keyed by the same OFF_Id and EMP_SUP_Id as SupplierName.
                return _cache.Suppliers.GetSingle(OFF_Id, EMP_SUP_Id, true);
            }
        }

        public ResourcePricingSetting ResourcePriceSetting
        {
            get
            {
                // The employee's own setting is used when EMP_RPS_Id is nonzero, otherwise the
                // supplier's, otherwise null. For example, EMP_RPS_Id 0 with a supplier found
                // returns that supplier's setting. Supplier is read twice here, so two supplier
                // lookups take place.
                if (EMP_RPS_Id != 0)
                {
                    return _cache.ResourcePricingSettings.GetSingle(OFF_Id, EMP_RPS_Id, true);
                }
                else if (Supplier != null)
                {
                    return Supplier.ResourcePriceSetting;
                }
                else
                {
                    return null;
                }
            }
        }

        public Country Country
        {
            get
            {
                // Resolved by EMP_COU_Id within the same OFF_Id on each read.
                return _cache.Countries.GetSingle(OFF_Id, EMP_COU_Id, true);
            }
        }

        public override void PostLoadActions()
        {
            // Rebuilds Name unconditionally, so it holds "First Last" even when the name setters
            // raised nothing because the values were unchanged.
            Name = EMP_FirstName + " " + EMP_LastName;
        }

        public Employee(ICache cache)
        {
            // This is the only place _cache is set, and the cache must be supplied before any
            // lookup property is read.
            _cache = cache;
        }
    }
}
