/*
 * Supplies the lookup data a delivery needs: single related records resolved from the shared cache
 * by the delivery's office and key fields, and lazily built, filterable lists of choices for each
 * kind of reference data. The single-record getters recompute on every read, so they follow any
 * change to the key fields. The list properties instead build their backing list on first read,
 * fill it from the cache for OFF_Id, and return the same view on every later read. Two list
 * factories are used: an older one that takes the office and a DataTypes value, and a V2 one typed
 * by both the selectable class and its cache model class. Customer references are the exception,
 * because they are reloaded for the current customer on every read.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Model.Tables;
using Implementation = Cyritia.Main.Common.CacheItems.Implementation;
using SelectableItem = Cyritia.Main.Common.CacheItems.Implementation.SelectableItem;
using AccountingProject = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingProject;
using AccountingRule = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule;
using BankAccount = Cyritia.Main.Common.CacheItems.SelectableItems.BankAccount;
using CorrectionCommentType = Cyritia.Main.Common.CacheItems.SelectableItems.CorrectionCommentType;
using Currency = Cyritia.Main.Common.CacheItems.SelectableItems.Currency;
using CustomerReference = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerReference;
using DamageEvent = Cyritia.Main.Common.CacheItems.SelectableItems.DamageEvent;
using DamageReason = Cyritia.Main.Common.CacheItems.SelectableItems.DamageReason;
using DamageType = Cyritia.Main.Common.CacheItems.SelectableItems.DamageType;
using DeliveryCreateType = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryCreateType;
using FileStorageFileType = Cyritia.Main.Common.CacheItems.SelectableItems.FileStorageFileType;
using MaterialSite = Cyritia.Main.Common.CacheItems.SelectableItems.MaterialSite;
using NotificationType = Cyritia.Main.Common.CacheItems.SelectableItems.NotificationType;
using PodType = Cyritia.Main.Common.CacheItems.SelectableItems.PodType;
using PriceAccountingGroup = Cyritia.Main.Common.CacheItems.SelectableItems.PriceAccountingGroup;
using PriceCollectionCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollectionCalculation;
using PriceCountableUnit = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCountableUnit;
using ProductGroup = Cyritia.Main.Common.CacheItems.SelectableItems.ProductGroup;
using QuerySet = Cyritia.Main.Common.CacheItems.SelectableItems.QuerySet;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using ResourcePricingSetting = Cyritia.Main.Common.CacheItems.SelectableItems.ResourcePricingSetting;
using TaxRate = Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate;
using TimeFailureReason = Cyritia.Main.Common.CacheItems.SelectableItems.TimeFailureReason;
using Trail = Cyritia.Main.Common.CacheItems.SelectableItems.Trail;
using TripCostGroup = Cyritia.Main.Common.CacheItems.SelectableItems.TripCostGroup;
using TripStatus = Cyritia.Main.Common.CacheItems.SelectableItems.TripStatus;

namespace Cyritia.Main.Order.Data;

public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
{
    #region ISelectableItem getters

    /// <summary>
    /// Each getter in this region keys its cache lookup by OFF_Id plus one of the delivery's own id
    /// fields, and none of them stores its result. A change to DEL_APR_Id or any other key field is
    /// therefore seen on the next read.
    /// </summary>
    public AccountingProject AccountingProject => _cache.AccountingProjects.GetSingle(OFF_Id, DEL_APR_Id, true);

    /// <summary>
    /// Status and StatusInformation both depend on DEL_STS_Id, but only Status goes through the
    /// cache.
    /// </summary>
    public Status Status => _cache.Statuses.GetSingle(OFF_Id, DEL_STS_Id, true);

    /// <summary>
    /// Asks the lifecycle of the price service type for the entry that matches the current status
    /// id. The null-conditional chain yields null when either PriceServiceType or its
    /// DeliveryLifeCycle is null, which is why the result is nullable.
    /// </summary>
    public DeliveryStatusInformation? StatusInformation => PriceServiceType?.DeliveryLifeCycle?.GetStatusInformation(DEL_STS_Id);

    /// <summary>
    /// DEL_DCT_Id is cast to int before the lookup because the cache collection is keyed by int.
    /// DEL_DIS_Id and DEL_PAY_Id are cast the same way below.
    /// </summary>
    public DeliveryCreateType DeliveryCreateType => _cache.DeliveryCreateTypes.GetSingle(OFF_Id, (int)DEL_DCT_Id, true);

    public DeliveryInvoiceStatus DeliveryInvoiceStatus => _cache.DeliveryInvoiceStatuses.GetSingle(OFF_Id, (int)DEL_DIS_Id, true);

    /// <summary>
    /// Falls back to the office's default tax rate when either the office id or the delivery's own
    /// tax id is 0. Example: OFF_Id = 4 with DEL_TAX_Id = 0 reads office 4 from the cache and looks
    /// up its OFF_TAX_Id. OFF_Id = 4 with DEL_TAX_Id = 9 looks up tax rate 9 directly.
    /// </summary>
    public TaxRate TaxRate
        => OFF_Id == 0 || DEL_TAX_Id == 0 ? _cache.TaxRates.GetSingle(OFF_Id, _cache.Offices.GetSingle(OFF_Id).OFF_TAX_Id, true) : _cache.TaxRates.GetSingle(OFF_Id, DEL_TAX_Id, true);

    public Payer Payer => _cache.Payers.GetSingle(OFF_Id, (int)DEL_PAY_Id, true);

    public Region Region => _cache.Regions.GetSingle(OFF_Id, DEL_REG_Id, true);

    /// <summary>
    /// Resolves DEL_HUB_Id_CollectionFreight through the ISelectableHub interface, which is also
    /// the element type of the Hubs list below.
    /// </summary>
    public ISelectableHub HubCollectionFreight => _cache.Hubs.GetSingle(OFF_Id, DEL_HUB_Id_CollectionFreight, true);

    /// <summary>
    /// UserCreated and UserChanged read the same user cache and differ only in which id field they
    /// pass.
    /// </summary>
    public ApplicationUser UserCreated => _cache.ApplicationUsers.GetSingle(OFF_Id, DEL_USR_Id_Created, true);
    public ApplicationUser UserChanged => _cache.ApplicationUsers.GetSingle(OFF_Id, DEL_USR_Id_Changed, true);

    public Trail Trail => _cache.Trails.GetSingle(OFF_Id, DEL_TRA_Id, true);

    public OrderConsolidationType OrderConsolidationType => _cache.OrderConsolidationTypes.GetSingle(OFF_Id, DEL_OCT_Id, true);

    /// <summary>
    /// The user id here comes from _globalData rather than from the delivery record. The result
    /// therefore depends on the current application user, and only the office comes from the
    /// delivery.
    /// </summary>
    public ApplicationUser CurrentUser => _cache.ApplicationUsers.GetSingle(OFF_Id, _globalData.USR_Id, true);

    public TimeFailureReason TimeFailureReason => _cache.TimeFailureReasons.GetSingle(OFF_Id, DEL_TFR_Id, true);

    /// <summary>
    /// Resolves DEL_POT_Id directly. The restriction to main pod types applies only to the
    /// MainPodTypes list below, not to this getter.
    /// </summary>
    public PodType MainPodType => _cache.PodTypes.GetSingle(OFF_Id, DEL_POT_Id, true);
    #endregion

    #region IFilteredFactory collections

    /// <summary>
    /// Backing list for ProductGroups. It stays null until the property is first read and then
    /// holds the same list for the rest of this object's life.
    /// </summary>
    private Implementation.FilteredList<ProductGroup>? _productGroups;
    public Implementation.ListCollectionViewEx<ProductGroup> ProductGroups
    {
        get
        {
            // Every list property in this region follows this lazy pattern: create the list, fill
            // it from the cache, and skip both steps on later reads. The items therefore reflect
            // the cache and OFF_Id as they were at first access.
            if(_productGroups == null)
            {
                // Uses the older factory, which takes the office and a DataTypes value. For this
                // list the value is Summary_DeliveryProductGroupOnToArchive rather than a value
                // named after product groups.
                _productGroups = _implementationFilteredListFactory.Create<ProductGroup>(OFF_Id, DataTypes.Summary_DeliveryProductGroupOnToArchive);
                // The SelectableItem.Types argument is chosen per list (Main, Translated,
                // HeaderDefault, TranslatedMain or Search) and is passed through to the cache's
                // LoadSelectableItems.
                _cache.ProductGroups.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _productGroups);
            }
            // Callers get the list's View, not the list itself. Sorting and filtering are attached
            // to that view.
            return _productGroups.View;
        }
    }

    private Implementation.FilteredList<ResourcePricingSetting>? _resourcePricingSettings;
    public Implementation.ListCollectionViewEx<ResourcePricingSetting> ResourcePricingSettings
    {
        get
        {
            if(_resourcePricingSettings == null)
            {
                _resourcePricingSettings = _implementationFilteredListFactory.Create<ResourcePricingSetting>(OFF_Id, DataTypes.ResourcePricingSettings);
                // Filled with the Translated type, as are ResourcePriceCopyModes,
                // PriceAccountingGroups, AccountingRules, TaxRates and Currencies.
                _cache.ResourcePricingSettings.LoadSelectableItems(OFF_Id, SelectableItem.Types.Translated, _resourcePricingSettings);
            }
            return _resourcePricingSettings.View;
        }
    }
    /// <summary>
    /// V2 list, typed by the selectable class and the cache model class it is built from.
    /// </summary>
    private FilteredList<DeliveryInvoiceStatus, Model.Cache.DeliveryInvoiceStatus>? _deliveryInvoiceStatuses;
    public ListCollectionViewEx<DeliveryInvoiceStatus> DeliveryInvoiceStatuses
    {
        get
        {
            if(_deliveryInvoiceStatuses == null)
            {
                // The V2 factory call takes no office. OFF_Id reaches this list only through the
                // following LoadSelectableItems call.
                _deliveryInvoiceStatuses = _implementationV2FilteredListFactory.Create<DeliveryInvoiceStatus, Model.Cache.DeliveryInvoiceStatus>();
                // Filled with HeaderDefault, as are PriceItemTypes, NotificationTypes,
                // NotificationReceivers, NotificationTriggers and Payers.
                _cache.DeliveryInvoiceStatuses.LoadSelectableItems(OFF_Id, SelectableItem.Types.HeaderDefault, _deliveryInvoiceStatuses);
            }
            return _deliveryInvoiceStatuses.View;
        }
    }

    private FilteredList<MaterialSite, Model.Cache.MaterialSite>? _materialSites;
    public ListCollectionViewEx<MaterialSite> MaterialSites
    {
        get
        {
            if(_materialSites == null)
            {
                _materialSites = _implementationV2FilteredListFactory.Create<MaterialSite, Model.Cache.MaterialSite>();
                _cache.MaterialSites.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _materialSites);
                // The name sort is added once, right after the first fill. Because the list is
                // never rebuilt, the sort description is not added again on later reads and stays
                // on the same view.
                _materialSites.View.SortDescriptions.Add(new SortDescription(nameof(MaterialSite.Name), System.ComponentModel.ListSortDirection.Ascending));
            }
            return _materialSites.View;
        }
    }
    private Implementation.FilteredList<PriceCountableUnit>? _priceCountableUnits;
    public Implementation.ListCollectionViewEx<PriceCountableUnit> PriceCountableUnits
    {
        get
        {
            if(_priceCountableUnits == null)
            {
                // Older factory keyed by DataTypes.PriceCountableUnits for this office, filled
                // with the Main type.
                _priceCountableUnits = _implementationFilteredListFactory.Create<PriceCountableUnit>(OFF_Id, DataTypes.PriceCountableUnits);
                _cache.PriceCountableUnits.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _priceCountableUnits);
            }
            return _priceCountableUnits.View;
        }
    }

    private Implementation.FilteredList<PriceItemType>? _priceItemTypes;
    public Implementation.ListCollectionViewEx<PriceItemType> PriceItemTypes
    {
        get
        {
            if(_priceItemTypes == null)
            {
                // Price item types use the older factory but the HeaderDefault fill type.
                _priceItemTypes = _implementationFilteredListFactory.Create<PriceItemType>(OFF_Id, DataTypes.PriceItemTypes);
                _cache.PriceItemTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.HeaderDefault, _priceItemTypes);
            }
            return _priceItemTypes.View;
        }
    }

    private Implementation.FilteredList<ResourcePriceCopyMode>? _resourcePriceCopyModes;
    public Implementation.ListCollectionViewEx<ResourcePriceCopyMode> ResourcePriceCopyModes
    {
        get
        {
            if(_resourcePriceCopyModes == null)
            {
                _resourcePriceCopyModes = _implementationFilteredListFactory.Create<ResourcePriceCopyMode>(OFF_Id, DataTypes.ResourcePriceCopyModes);
                _cache.ResourcePriceCopyModes.LoadSelectableItems(OFF_Id, SelectableItem.Types.Translated, _resourcePriceCopyModes);
            }
            return _resourcePriceCopyModes.View;
        }
    }

    private Implementation.FilteredList<PriceAccountingGroup>? _priceAccountingGroups;
    public Implementation.ListCollectionViewEx<PriceAccountingGroup> PriceAccountingGroups
    {
        get
        {
            if(_priceAccountingGroups == null)
            {
                _priceAccountingGroups = _implementationFilteredListFactory.Create<PriceAccountingGroup>(OFF_Id, DataTypes.PriceAccountingGroups);
                _cache.PriceAccountingGroups.LoadSelectableItems(OFF_Id, SelectableItem.Types.Translated, _priceAccountingGroups);
            }
            return _priceAccountingGroups.View;
        }
    }

    private Implementation.FilteredList<AccountingRule>? _accountingRules;
    public Implementation.ListCollectionViewEx<AccountingRule> AccountingRules
    {
        get
        {
            if(_accountingRules == null)
            {
                // Accounting rules come from a dedicated factory that takes only the office. The
                // rules are still added by the cache's LoadSelectableItems on the next line.
                _accountingRules = _manualAccountingRulesFilteredListFactory.Create(OFF_Id);
                _cache.AccountingRules.LoadSelectableItems(OFF_Id, SelectableItem.Types.Translated, _accountingRules);
            }
            return _accountingRules.View;
        }
    }

    private FilteredList<CorrectionCommentType, Model.Cache.CorrectionCommentType>? _correctionCommentTypes;
    public ListCollectionViewEx<CorrectionCommentType> CorrectionCommentTypes
    {
        get
        {
            if(_correctionCommentTypes == null)
            {
                _correctionCommentTypes = _implementationV2FilteredListFactory.Create<CorrectionCommentType, Model.Cache.CorrectionCommentType>();
                _cache.CorrectionCommentTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _correctionCommentTypes);
            }
            return _correctionCommentTypes.View;
        }
    }

    /// <summary>
    /// Holds the view itself rather than a FilteredList, because its items come from
    /// PriceListHelper.ManualPriceCollectionCalculations instead of a cache load.
    /// </summary>
    private ListCollectionViewEx<PriceCollectionCalculation>? _priceCollectionCalculationsCost = null;
    public ListCollectionViewEx<PriceCollectionCalculation> PriceCollectionCalculationsCost
    {
        get
        {
            if(_priceCollectionCalculationsCost == null)
            {
                // The view factory receives the manual calculations, the office and
                // DataTypes.PriceCollectionCalculationCost. No LoadSelectableItems call follows.
                _priceCollectionCalculationsCost = _implementationV2ListCollectionViewExFactory.Create<PriceCollectionCalculation>(PriceListHelper.ManualPriceCollectionCalculations, OFF_Id, DataTypes.PriceCollectionCalculationCost);
                // The filter is attached once, when the view is created. It keeps only
                // calculations whose item type is Cost, so a calculation with any other PCC_PIY_Id
                // value never appears in this list.
                _priceCollectionCalculationsCost.Filter = FilterPriceCollectionCalculationsCost;
            }
            return _priceCollectionCalculationsCost;
        }
    }

    /// <summary>
    /// filters priceitem = cost
    /// </summary>
    private bool FilterPriceCollectionCalculationsCost(object item)
    {
        // The view passes items in as object, and the as-cast turns each one back into
        // PriceCollectionCalculation so its item type id can be compared.
        var i = item as PriceCollectionCalculation;
        return i.PCC_PIY_Id == PIY_PriceItemType.Cost;
    }

    private FilteredList<Region, Model.Cache.Region>? _regions;
    public ListCollectionViewEx<Region> Regions
    {
        get
        {
            if(_regions == null)
            {
                _regions = _implementationV2FilteredListFactory.Create<Region, Model.Cache.Region>();
                // The Regions list and the Region getter read the same _cache.Regions collection
                // for this office.
                _cache.Regions.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _regions);
            }
            return _regions.View;
        }
    }

    private Implementation.FilteredList<TripCostGroup>? _tripCostGroups;

    public Implementation.ListCollectionViewEx<TripCostGroup> TripCostGroups
    {
        get
        {
            if(_tripCostGroups == null)
            {
                // Older factory keyed by DataTypes.TripCostGroups, filled with the Main type.
                _tripCostGroups = _implementationFilteredListFactory.Create<TripCostGroup>(OFF_Id, DataTypes.TripCostGroups);
                _cache.TripCostGroups.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _tripCostGroups);
            }
            return _tripCostGroups.View;
        }
    }

    private Implementation.FilteredList<TripStatus>? _tripStatuses;
    public Implementation.ListCollectionViewEx<TripStatus> TripStatuses
    {
        get
        {
            if(_tripStatuses == null)
            {
                _tripStatuses = _implementationFilteredListFactory.Create<TripStatus>(OFF_Id, DataTypes.TripStatuses);
                _cache.TripStatuses.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _tripStatuses);
            }

            return _tripStatuses.View;
        }
    }

    private FilteredList<ISelectableHub, Model.Cache.Hub>? _hubs;
    public ListCollectionViewEx<ISelectableHub> Hubs
    {
        get
        {
            if(_hubs == null)
            {
                // The list is typed by the ISelectableHub interface while its cache model is
                // Model.Cache.Hub, so its items have the same type that HubCollectionFreight
                // returns.
                _hubs = _implementationV2FilteredListFactory.Create<ISelectableHub, Model.Cache.Hub>();
                _cache.Hubs.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _hubs);
            }
            return _hubs.View;
        }
    }

    private FilteredList<BankAccount, Model.Cache.BankAccount>? _bankAccounts = null;
    public ListCollectionViewEx<BankAccount> BankAccounts
    {
        get
        {
            if(_bankAccounts == null)
            {
                _bankAccounts = _implementationV2FilteredListFactory.Create<BankAccount, Model.Cache.BankAccount>();
                _cache.BankAccounts.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _bankAccounts);
            }
            return _bankAccounts.View;
        }
    }

    private Implementation.FilteredList<TimeFailureReason>? _timeFailureReasons;
    public Implementation.ListCollectionViewEx<TimeFailureReason> TimeFailureReasons
    {
        get
        {
            if(_timeFailureReasons == null)
            {
                // Older factory keyed by DataTypes.TimeFailureReasons. The TimeFailureReason
                // getter above resolves from the same cache collection.
                _timeFailureReasons = _implementationFilteredListFactory.Create<TimeFailureReason>(OFF_Id, DataTypes.TimeFailureReasons);
                _cache.TimeFailureReasons.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _timeFailureReasons);
            }
            return _timeFailureReasons.View;
        }
    }

    private FilteredList<TaxRate, Model.Cache.TaxRate>? _taxrates;
    public ListCollectionViewEx<TaxRate> TaxRates
    {
        get
        {
            if(_taxrates is null)
            {
                _taxrates = _implementationV2FilteredListFactory.Create<TaxRate, Model.Cache.TaxRate>();
                _cache.TaxRates.LoadSelectableItems(OFF_Id, SelectableItem.Types.Translated, _taxrates);
            }
            return _taxrates.View;
        }
    }

    private FilteredList<Currency, Model.Cache.Currency>? _currencies;
    public ListCollectionViewEx<Currency> Currencies
    {
        get
        {
            if(_currencies is null)
            {
                _currencies = _implementationV2FilteredListFactory.Create<Currency, Model.Cache.Currency>();
                _cache.Currencies.LoadSelectableItems(OFF_Id, SelectableItem.Types.Translated, _currencies);
            }
            return _currencies.View;
        }
    }

    /// <summary>
    /// A plain observable collection, built by hand once and returned directly rather than through
    /// a view.
    /// </summary>
    private ObservableCollectionEx<Status>? _notificationStatuses;
    public ObservableCollectionEx<Status> NotificationStatuses
    {
        get
        {
            if(_notificationStatuses is null)
            {
                _notificationStatuses = _observableCollectionExFactory.Create<Status>();
                // A placeholder with Id 0 and the COMMON_CBO_None text is added first, so it heads
                // the collection. Unlike the three entries added after the cached statuses, it
                // does not set IsActive.
                _notificationStatuses.Add(_statusFactory.Create(new Model.Cache.Status() { Id = 0, Name = TerminologyProvider.GetTerminology("COMMON_CBO_None") }));
                // All statuses of the office follow, in the order GetAll returns them.
                _notificationStatuses.AddRange(_cache.Statuses.GetAll(OFF_Id));
                // Three extra entries with ids -1, -2 and -3 are appended after the cached
                // statuses and marked active. They are named from the keys ORD_TXT_Pod,
                // ORD_TXT_VehicleScan and ORD_TXT_NotificationRequestQuerySet. Their texts are
                // read only once, at first access, so they keep the wording returned at that time.
                _notificationStatuses.Add(_statusFactory.Create(new Model.Cache.Status() { Id = -1, Name = TerminologyProvider.GetTerminology("ORD_TXT_Pod"), IsActive = true }));
                _notificationStatuses.Add(_statusFactory.Create(new Model.Cache.Status() { Id = -2, Name = TerminologyProvider.GetTerminology("ORD_TXT_VehicleScan"), IsActive = true }));
                _notificationStatuses.Add(_statusFactory.Create(new Model.Cache.Status() { Id = -3, Name = TerminologyProvider.GetTerminology("ORD_TXT_NotificationRequestQuerySet"), IsActive = true }));
            }
            return _notificationStatuses;
        }
    }

    private Implementation.FilteredList<NotificationType>? _notificationTypes;
    public Implementation.ListCollectionViewEx<NotificationType> NotificationTypes
    {
        get
        {
            if(_notificationTypes is null)
            {
                // Notification types use the older factory with DataTypes.NotificationTypes and
                // the HeaderDefault fill type.
                _notificationTypes = _implementationFilteredListFactory.Create<NotificationType>(OFF_Id, DataTypes.NotificationTypes);
                _cache.NotificationTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.HeaderDefault, _notificationTypes);
            }
            return _notificationTypes.View;
        }
    }

    private FilteredList<NotificationReceiver, Model.Cache.NotificationReceiver>? _notificationReceivers;
    public ListCollectionViewEx<NotificationReceiver> NotificationReceivers
    {
        get
        {
            if(_notificationReceivers is null)
            {
                _notificationReceivers = _implementationV2FilteredListFactory.Create<NotificationReceiver, Model.Cache.NotificationReceiver>();
                _cache.NotificationReceivers.LoadSelectableItems(OFF_Id, SelectableItem.Types.HeaderDefault, _notificationReceivers);
                // Receivers are sorted by Id in ascending order, not by name. The sort is added
                // once, together with the first fill.
                _notificationReceivers.View.SortDescriptions.Add(new SortDescription(nameof(NotificationReceiver.Id), System.ComponentModel.ListSortDirection.Ascending));
            }
            return _notificationReceivers.View;

        }
    }

    private FilteredList<NotificationTrigger, Model.Cache.NotificationTrigger>? _notificationTriggers;
    public ListCollectionViewEx<NotificationTrigger> NotificationTriggers
    {
        get
        {
            if(_notificationTriggers is null)
            {
                _notificationTriggers = _implementationV2FilteredListFactory.Create<NotificationTrigger, Model.Cache.NotificationTrigger>();
                _cache.NotificationTriggers.LoadSelectableItems(OFF_Id, SelectableItem.Types.HeaderDefault, _notificationTriggers);
                // Triggers use the same ascending Id order as receivers.
                _notificationTriggers.View.SortDescriptions.Add(new SortDescription(nameof(NotificationTrigger.Id), System.ComponentModel.ListSortDirection.Ascending));
            }
            return _notificationTriggers.View;
        }
    }

    private FilteredList<FileStorageFileType, Model.Cache.FileStorageFileType>? _fileStorageFilesTypes;

    public ListCollectionViewEx<FileStorageFileType> FileStorageFileTypes
    {
        get
        {
            if(_fileStorageFilesTypes is null)
            {
                _fileStorageFilesTypes = _implementationV2FilteredListFactory.Create<FileStorageFileType, Model.Cache.FileStorageFileType>();
                // File storage file types are filled with the Main type through the V2 factory.
                _cache.FileStorageFileTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _fileStorageFilesTypes);
            }
            return _fileStorageFilesTypes.View;
        }
    }

    private FilteredList<DamageType, Model.Cache.DamageType>? _damageTypes;
    public ListCollectionViewEx<DamageType> DamageTypes
    {
        get
        {
            if(_damageTypes is null)
            {
                _damageTypes = _implementationV2FilteredListFactory.Create<DamageType, Model.Cache.DamageType>();
                // DamageTypes is the only list in this file filled with the TranslatedMain type.
                _cache.DamageTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.TranslatedMain, _damageTypes);
            }
            return _damageTypes.View;
        }
    }

    private FilteredList<DamageEvent, Model.Cache.DamageEvent>? _damageEvents;
    public ListCollectionViewEx<DamageEvent> DamageEvents
    {
        get
        {
            if(_damageEvents is null)
            {
                _damageEvents = _implementationV2FilteredListFactory.Create<DamageEvent, Model.Cache.DamageEvent>();
                _cache.DamageEvents.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _damageEvents);
            }
            return _damageEvents.View;
        }
    }

    private FilteredList<DamageReason, Model.Cache.DamageReason>? _damageReasons;
    public ListCollectionViewEx<DamageReason> DamageReasons
    {
        get
        {
            if(_damageReasons is null)
            {
                _damageReasons = _implementationV2FilteredListFactory.Create<DamageReason, Model.Cache.DamageReason>();
                _cache.DamageReasons.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _damageReasons);
            }
            return _damageReasons.View;
        }
    }

    private FilteredList<Payer, Model.Cache.Payer>? _payers;

    public ListCollectionViewEx<Payer> Payers
    {
        get
        {
            if(_payers is null)
            {
                _payers = _implementationV2FilteredListFactory.Create<Payer, Model.Cache.Payer>();
                // Payers use HeaderDefault. The Payer getter above resolves from the same
                // _cache.Payers collection with DEL_PAY_Id cast to int.
                _cache.Payers.LoadSelectableItems(OFF_Id, SelectableItem.Types.HeaderDefault, _payers);
            }
            return _payers.View;
        }
    }

    private FilteredList<Trail, Model.Cache.Trail>? _trails;
    public ListCollectionViewEx<Trail> Trails
    {
        get
        {
            if(_trails is null)
            {
                // Trails come from the same _cache.Trails collection that the Trail getter reads.
                _trails = _implementationV2FilteredListFactory.Create<Trail, Model.Cache.Trail>();
                _cache.Trails.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _trails);
            }
            return _trails.View;
        }
    }

    private FilteredList<QuerySet, Model.Cache.QuerySet>? _querySets;
    public ListCollectionViewEx<QuerySet> QuerySets
    {
        get
        {
            if(_querySets is null)
            {
                _querySets = _implementationV2FilteredListFactory.Create<QuerySet, Model.Cache.QuerySet>();
                _cache.QuerySets.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _querySets);
            }
            return _querySets.View;
        }
    }

    /// <summary>
    /// Static and dependent only on its argument. It is assigned as the filter of MainPodTypes.
    /// Example: a pod type with POT_POT_Id_Main = 0 passes, while one with POT_POT_Id_Main = 2 is
    /// dropped.
    /// </summary>
    public static bool MainPodTypeFilter(PodType itm)
    {
        return itm.POT_POT_Id_Main == 0;
    }

    private FilteredList<PodType, Model.Cache.PodType>? _mainPodTypes;
    public ListCollectionViewEx<PodType> MainPodTypes
    {
        get
        {
            if(_mainPodTypes == null)
            {
                _mainPodTypes = _implementationV2FilteredListFactory.Create<PodType, Model.Cache.PodType>();
                // The filter is assigned before LoadSelectableItems, so it is already in place
                // when the cache adds the pod types to this list.
                _mainPodTypes.Filter = MainPodTypeFilter;
                _cache.PodTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _mainPodTypes);
            }
            return _mainPodTypes.View;
        }
    }

    private FilteredList<OrderConsolidationType, Model.Cache.OrderConsolidationType>? _orderConsolidationTypes;
    public ListCollectionViewEx<OrderConsolidationType> OrderConsolidationTypes
    {
        get
        {
            if(_orderConsolidationTypes == null)
            {
                _orderConsolidationTypes = _implementationV2FilteredListFactory.Create<OrderConsolidationType, Model.Cache.OrderConsolidationType>();
                // Order consolidation types are filled with the Main type from the collection the
                // OrderConsolidationType getter also reads.
                _cache.OrderConsolidationTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.Main, _orderConsolidationTypes);
            }
            return _orderConsolidationTypes.View;
        }
    }

    private FilteredList<CustomerReference, Model.Cache.CustomerReference>? _customerReferences;
    /// <summary>
    /// The return type is nullable because the getter returns null when the delivery has no
    /// customer.
    /// </summary>
    public ListCollectionViewEx<CustomerReference>? CustomerReferences
    {
        get
        {
            // A DEL_CUS_Id equal to its default value means there is no customer, so no list is
            // created or loaded and callers receive null.
            if(DEL_CUS_Id == default)
            {
                return null;
            }

            // The list object is created only once, but unlike every other list in this file it is
            // not filled inside this check.
            if(_customerReferences is null)
            {
                _customerReferences = _implementationV2FilteredListFactory.Create<CustomerReference, Model.Cache.CustomerReference>();
            }
            // The load runs on every read, outside the null check, and passes DEL_CUS_Id with the
            // Search type. The references therefore follow the delivery's current customer, and
            // each read repeats the cache load.
            _cache.CustomerReferences.LoadSelectableItems(OFF_Id, DEL_CUS_Id, SelectableItem.Types.Search, _customerReferences);
            // The same view object is returned on every read while a customer is set, even after
            // the customer changes.
            return _customerReferences.View;
        }
    }
    #endregion

}
