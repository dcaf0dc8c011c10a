/*
 * Builds an accounting preview for an order delivery and exposes it as a list of summary rows for
 * a dialog. On construction, Load records the delivery's office id and then GetAccountPreview
 * runs. GetAccountingDelivery copies the delivery into an accounting model: its consignment data,
 * add services, expenses, price items, active shipments, used addresses and resource crediting
 * units. GetAccountingPriceObject turns each price object into an accounting price. The accounting
 * creator is then called twice, once for the delivery's prices and once for the prices of its
 * active resource crediting units, and each result becomes rows. Unsaved items are referenced by
 * negative ids taken from their model identity, so prices and model entries point at the same ids.
 */
using System.ComponentModel;
using System.Windows.Input;
using Cyritia.Main.Common;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Accounting;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Order.Data;
namespace Cyritia.Main.Order.AccountPreview;

public class AccountPreviewViewModel : INotifyPropertyChanged { 
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Forwards to the shared helper with this instance as sender; the setters below call it only
    /// when the value actually changes.
    /// </summary>
    public void OnPropertyChanged(string propertyName) {
        ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
    }

    /// <summary>
    /// Fixed flags for the dialog window: HideSearchBox is constant true, while the other three are
    /// constant false.
    /// </summary>
    public bool HideSearchBox {
        get { return true; }
    }

    public bool HideMinimize {
        get { return false; }
    }

    public bool HideMaximize {
        get { return false; }
    }

    public bool HideVersion {
        get { return false; }
    }

    /// <summary>
    /// Filled by GetAccountPreview, delivery rows first and then resource rows; its contents are
    /// cleared and refilled, not the list instance replaced, and no change notification is raised
    /// for it.
    /// </summary>
    public List<SummaryViewModel> Rows { get; set; }
    /// <summary>
    /// Set by Load from the delivery before anything else. The customer, office and resource
    /// pricing account lookups all key on it, so it must be set before GetAccountPreview runs.
    /// </summary>
    public int OFF_Id { get; set; }
    /// <summary>
    /// Passed unchanged to both accounting preview calls.
    /// </summary>
    public int ASC_Id { get; set; }

    protected readonly ISummaryViewModelFactory _summaryViewModelFactory;
    protected readonly IPriceInfoFactory _priceInfoFactory;
    protected readonly ICache _cache;

    protected readonly ISalesLedger _salesLedgerDataSource;
    protected readonly IAccountingCreator _accountingCreator;
    protected readonly IDeliveryFactory _deliveryFactory;

    private SummaryViewModel _selectedRow;
    public SummaryViewModel SelectedRow {
        get { return _selectedRow; }
        set {
            if (_selectedRow != value) {
                _selectedRow = value;
                OnPropertyChanged("SelectedRow");
            }
        }
    }

    /// <summary>
    /// Rows is created before Load because GetAccountPreview clears and fills it; all the work
    /// happens here, so the preview is computed once per instance.
    /// </summary>
    public AccountPreviewViewModel(ISummaryViewModelFactory summaryViewModelFactory, IPriceInfoFactory priceInfoFactory, ISalesLedger salesLedgerDataSource, IAccountingCreator accountingCreator, IDeliveryFactory deliveryFactory, ICache cache, Delivery del, int ASC_Id) {
        _summaryViewModelFactory = summaryViewModelFactory;
        _priceInfoFactory = priceInfoFactory;
        _salesLedgerDataSource = salesLedgerDataSource;
        _accountingCreator = accountingCreator;
        _deliveryFactory = deliveryFactory;
        _cache = cache;
        this.ASC_Id = ASC_Id;
        Rows = new List<SummaryViewModel>();

        Load(del);
    }

    /// <summary>
    /// Copies the id columns shared by the main delivery, the deliveries of consigned original
    /// shipments and the loaded consignment deliveries. CON_Id takes the first container's
    /// COI_CON_Id, or 0 when the delivery has no containers.
    /// </summary>
    private void SetAccountingDeliveryValuesFromOrderDataDelivery(Cyritia.Main.Model.Accounting.Delivery accountingDelivery, Cyritia.Main.Order.Data.Delivery del) {
        accountingDelivery.OFF_Id = del.OFF_Id;
        accountingDelivery.DEL_Id = del.DEL_Id;
        accountingDelivery.DEL_APR_Id = del.DEL_APR_Id;
        accountingDelivery.DEL_CPR_Id = del.DEL_CPR_Id;
        accountingDelivery.DEL_CUS_Id = del.DEL_CUS_Id;
        accountingDelivery.DEL_MAS_Id = del.DEL_MAS_Id;
        accountingDelivery.DEL_PLI_Id = del.DEL_PLI_Id;
        accountingDelivery.DEL_PST_Id = del.DEL_PST_Id;
        accountingDelivery.DEL_PVT_Id = del.DEL_PVT_Id;
        accountingDelivery.DEL_REG_Id = del.DEL_REG_Id;
        accountingDelivery.DEL_TRA_Id = del.DEL_TRA_Id;
        var container = del.Containers.FirstOrDefault();
        accountingDelivery.CON_Id = container == null ? 0 : container.COI_CON_Id;
    }

    /// <summary>
    /// Maps the order delivery into the accounting model that the accounting creator consumes. Ids
    /// come from GetId, so cross-references such as PAS_SHI_Id or RCU_PIT_Id use the same negative
    /// ids as the unsaved items they point at.
    /// </summary>
    private Cyritia.Main.Model.Accounting.Delivery GetAccountingDelivery(Delivery del) {
        Cyritia.Main.Model.Accounting.Delivery accountingDelivery = new Cyritia.Main.Model.Accounting.Delivery();
        SetAccountingDeliveryValuesFromOrderDataDelivery(accountingDelivery, del);

        // Consignment data is filled only when a consignment type is set. Each consigned shipment
        // becomes an original-shipment record, and a missing distance or pricing weight is taken
        // as 0.
        if (del.ConsignmentType != null) {
            accountingDelivery.CCS_Id = (CCS_ConsignmentCostSplit)del.ConsignmentType.CNT_CCS_Id;
            foreach (Shipment cShi in del.ConsignedShipments) {
                var consignmentOriginalShipment = new Model.Accounting.ConsignmentOriginalShipment();
                consignmentOriginalShipment.DEL_Id = cShi.SHI_DEL_Id;
                consignmentOriginalShipment.SHI_ROU_Id = cShi.SHI_ROU_Id;
                consignmentOriginalShipment.SHI_TRA_Id = cShi.SHI_TRA_Id;
                consignmentOriginalShipment.SHI_STY_Id = (int)cShi.SHI_STY_Id;
                consignmentOriginalShipment.SHI_REG_Id = cShi.SHI_REG_Id;
                consignmentOriginalShipment.DistanceKM = cShi.SHI_CalculatedDistanceKM ?? 0;
                consignmentOriginalShipment.PricingWeight = cShi.Delivery.DEL_PricingWeight ?? 0;
                consignmentOriginalShipment.TotalOrderIncome = cShi.Delivery.Income;
                var del2 = new Model.Accounting.Delivery();
                SetAccountingDeliveryValuesFromOrderDataDelivery(del2, cShi.Delivery);
                consignmentOriginalShipment.Delivery = del2;
                accountingDelivery.ConsignedOriginalShipments.Add(consignmentOriginalShipment);
            }
        }
        foreach (var item in del.AddServices.ItemsClone) {
            var accountingPriceAddService = new Cyritia.Main.Model.Accounting.PriceAddService();
            accountingPriceAddService.PAS_Id = GetId(item);
            accountingPriceAddService.PAS_PAT_Id = item.PAS_PAT_Id;
            accountingPriceAddService.PAS_SHI_Id = GetId(item.Shipment);
            accountingDelivery.PriceAddServices.Add(accountingPriceAddService);
        }
        foreach (var item in del.Expenses.ItemsClone) {
            var accountingPriceExpense = new Cyritia.Main.Model.Accounting.PriceExpense();
            accountingPriceExpense.PEX_Id = GetId(item);
            accountingPriceExpense.PEX_PET_Id = item.PEX_PET_Id;
            accountingDelivery.PriceExpenses.Add(accountingPriceExpense);
        }
        foreach (var item in del.PriceItems.ItemsClone) {
            var accountingPriceItem = new Cyritia.Main.Model.Accounting.PriceItem();
            accountingPriceItem.PIT_Id = GetId(item);
            accountingPriceItem.PIT_PCC_Id = item.PIT_PCC_Id;
            accountingPriceItem.PIT_ACR_Id = item.PIT_ACR_Id;
            // The crediting unit id is linked only when the unit carries a resource; otherwise
            // PIT_RCU_Id keeps its default.
            if (item.ResourceCreditingUnit?.HasResource ?? false) {
                accountingPriceItem.PIT_RCU_Id = GetId(item.ResourceCreditingUnit);
            }
            accountingPriceItem.PIT_MAS_Id = item.PIT_MAS_Id;
            accountingPriceItem.PCC_PAE_Id = item.PriceCollectionCalculation?.PCC_PAE_Id ?? 0;
            accountingDelivery.PriceItems.Add(accountingPriceItem);
        }
        // Only active shipments are mapped.
        foreach (var item in del.Shipments.ActiveItems.ItemsClone) {
            var accountingSHI = new Cyritia.Main.Model.Accounting.Shipment();
            accountingSHI.SHI_Id = GetId(item);
            accountingSHI.SHI_ROU_Id = item.SHI_ROU_Id;
            accountingSHI.SHI_REG_Id = item.SHI_REG_Id;
            accountingSHI.SHI_STY_Id = (int)item.SHI_STY_Id;
            accountingSHI.SHI_TRA_Id = item.SHI_TRA_Id;
            accountingSHI.SHI_SharingFactor = item.SHI_SharingFactor;
            accountingSHI.SHI_DEL_Id_Consignment = item.SHI_DEL_Id_Consignment;
            // A shipment that shares a consignment delivery id reuses the Consignment built for an
            // earlier shipment, so each consignment delivery is loaded at most once per call.
            if (item.SHI_DEL_Id_Consignment > 0) {
                accountingSHI.Consignment = accountingDelivery.Shipments.FirstOrDefault(x => x.SHI_DEL_Id_Consignment == item.SHI_DEL_Id_Consignment && x.Consignment != null)?.Consignment;

                if (accountingSHI.Consignment == null) {
                    accountingSHI.Consignment = new Cyritia.Main.Model.Accounting.Delivery();
                    // Loaded through a fresh delivery from the factory, which is disposed as soon
                    // as its ids are copied.
                    using (var originalDel = _deliveryFactory.Create()) {
                        originalDel.Load(item.OFF_Id, item.SHI_DEL_Id_Consignment, false, false);
                        SetAccountingDeliveryValuesFromOrderDataDelivery(accountingSHI.Consignment, originalDel);
                    }
                }
            }
            accountingDelivery.Shipments.Add(accountingSHI);
        }
        // An address is mapped only when some active, non-trashed shipment uses it as its from or
        // to address; all other addresses are skipped.
        foreach (var item in del.Addresses.ItemsClone) {
            // adr is not saved
            if (!del.Shipments.ActiveItems.Any(x => !x.SHI_Trashed && (x.AddressFrom == item || x.AddressTo == item))) {
                continue;
            }
            var accountingADR = new Cyritia.Main.Model.Accounting.Address();
            accountingADR.ADR_Id = GetId(item);
            accountingADR.ADR_HUB_Id = item.ADR_HUB_Id;
            accountingADR.ADR_SharingFactor = item.ADR_SharingFactor ?? 0;
            accountingDelivery.Addresses.Add(accountingADR);
        }
        foreach (var item in del.ResourceCreditingUnits) {
            var accountingRCU = new Cyritia.Main.Model.Accounting.ResourceCreditingUnit();
            accountingRCU.RCU_Id = GetId(item);
            accountingRCU.RCU_SHI_Id = GetId(item.Shipment);
            accountingRCU.RCU_PAS_Id = GetId(item.AddService);
            accountingRCU.RCU_PIT_Id = GetId(item.PriceItem);
            accountingRCU.RCU_ADR_Id = GetId(item.Address);
            accountingRCU.RCU_OFF_Id_Resource = item.RCU_OFF_Id_Resource;
            accountingRCU.RCU_RCT_Id = item.RCU_RCT_Id;
            accountingRCU.RCU_CreditPart = item.RCU_CreditPart;
            accountingRCU.RCU_SCO_Id = item.RCU_SCO_Id;
            accountingRCU.RCU_EMP_Id = item.RCU_EMP_Id;
            accountingRCU.RCU_VHC_Id = item.RCU_VHC_Id;
            // The pricing account comes from the subcontractor's price setting when there is a
            // subcontractor. Otherwise the office's master resource type picks the vehicle or the
            // employee setting. A missing setting gives 0, and when no branch applies ORP_ACC_Id
            // keeps its default.
            if (item.Subcontractor != null) {
                accountingRCU.ORP_ACC_Id = item.ResourceHelper.Subcontractor.ResourcePriceSetting?.GetOfficeResourcePricingAccount(OFF_Id) ?? 0;
            }
            else {
                var mrt = _cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id;
                if (mrt == MRT_MasterResourceType.Vehicle && item.Vehicle != null) {
                    accountingRCU.ORP_ACC_Id = item.ResourceHelper.Vehicle.ResourcePriceSetting?.GetOfficeResourcePricingAccount(OFF_Id) ?? 0;
                }
                else if (mrt == MRT_MasterResourceType.Employee && item.Employee != null) {
                    accountingRCU.ORP_ACC_Id = item.ResourceHelper.Employee.ResourcePriceSetting?.GetOfficeResourcePricingAccount(OFF_Id) ?? 0;
                }
            }

            accountingDelivery.ResourceCreditingUnits.Add(accountingRCU);
        }
        return accountingDelivery;
    }

    /// <summary>
    /// Every GetId overload returns 0 for null and the saved id when it is non-zero; otherwise it
    /// returns the model IdentityId negated. For example, an unsaved item with IdentityId 5 yields
    /// -5, which keeps it apart from positive saved ids when identity ids are positive.
    /// </summary>
    private int GetId(AddService pas) {
        if (pas == null) { return 0; }
        if (pas.PAS_Id == 0) { return pas.Model.IdentityId * -1; }
        return pas.PAS_Id;
    }

    private int GetId(Expense pex) {
        if (pex == null) { return 0; }
        if (pex.PEX_Id == 0) { return pex.Model.IdentityId * -1; }
        return pex.PEX_Id;
    }

    private int GetId(PriceItem pit) {
        if (pit == null) { return 0; }
        if (pit.PIT_Id == 0) { return pit.Model.IdentityId * -1; }
        return pit.PIT_Id;
    }

    private int GetId(Address adr) {
        if (adr == null) { return 0; }
        if (adr.ADR_Id == 0) { return adr.Model.IdentityId * -1; }
        return adr.ADR_Id;
    }

    private int GetId(Shipment shi) {
        if (shi == null) { return 0; }
        if (shi.SHI_Id == 0) { return shi.Model.IdentityId * -1; }
        return shi.SHI_Id;
    }

    private int GetId(ResourceCreditingUnit rcu) {
        if (rcu == null) { return 0; }
        if (rcu.RCU_Id == 0) { return rcu.Model.IdentityId * -1; }
        return rcu.RCU_Id;
    }

    /// <summary>
    /// Builds both sets of preview rows. stornoAccounting is true only when the delivery's customer
    /// is internal and the office enables internal customers; a customer not found in the cache
    /// counts as not internal.
    /// </summary>
    private void GetAccountPreview(Delivery del) {
        Cyritia.Main.Model.Accounting.Delivery accountingDelivery;
        accountingDelivery = GetAccountingDelivery(del);

        var customer = this._cache.Customers.GetSingle(OFF_Id, accountingDelivery.DEL_CUS_Id, true);
        bool stornoAccounting = (customer?.CUS_InternalCustomer ?? false) && this._cache.Offices.GetSingle(OFF_Id).OFF_EnableInternalCustomers;

        // Clearing first makes a repeated call replace the earlier rows rather than append to
        // them.
        Rows.Clear();
        List<Cyritia.Main.Model.Accounting.Price> priceList = new List<Cyritia.Main.Model.Accounting.Price>();

        var accountingDel = GetAccountingDelivery(del);
        var off = _cache.Offices.GetSingle(del.OFF_Id);

        priceList.Clear();
        // Direct-expense prices are left out of the delivery preview.
        foreach (var priceItem in del.DeliveryPrice.Prices) {
            if (priceItem.PRI_PPT_Id == PPT_PricePriceType.DirectExpense) { continue; }
            priceList.Add(GetAccountingPriceObject(priceItem, del));
        }

        // The delivery preview passes true and the storno flag. The resource preview below passes
        // false for both, and its rows are also created with false.
        var deliveryList = _accountingCreator.GetAccountingPreview(
            accountingDel, 
            priceList,
            ASC_Id, 
            off.OFF_CUR_Id, 
            (int)off.OFF_MRT_Id, 
            (int)off.OFF_CAC_Id, 
            off.OFF_AccountingUseOrderRegion,
            true, stornoAccounting
        );

        foreach (var item in deliveryList) {
            Rows.Add(this._summaryViewModelFactory.Create(del.OFF_Id, item, true));
        }

        priceList.Clear();
        // Resource prices are tagged with their crediting unit, shipment and add service ids
        // through GetId, so they match the entries in accountingDel. This overwrites whatever
        // GetAccountingPriceObject resolved for the shipment and add service.
        foreach (var rcu in del.ActiveResourceCreditingUnits) {
            foreach (var resourcePriceItem in rcu.ResourcePrice.Prices) {
                var price = GetAccountingPriceObject(resourcePriceItem, del);
                price.PRI_RCU_Id = GetId(rcu);
                price.PRI_SHI_Id = GetId(rcu.Shipment);
                price.PRI_PAS_Id = GetId(rcu.AddService);
                priceList.Add(price);
            }
        }
        var resourceList = _accountingCreator.GetAccountingPreview(
            accountingDel, 
            priceList,
            ASC_Id, 
            off.OFF_CUR_Id, 
            (int)off.OFF_MRT_Id, 
            (int)off.OFF_CAC_Id, 
            off.OFF_AccountingUseOrderRegion,
            false, false
        );

        foreach (var item in resourceList) {
            Rows.Add(this._summaryViewModelFactory.Create(del.OFF_Id, item, false));
        }
    }

    /// <summary>
    /// Converts a price object into an accounting price. When the price has a targetGUID, each link
    /// id that is 0 is resolved by finding the item in the matching delivery collection whose
    /// tmpGuid string equals it. That item's negated IdentityId is used, the same scheme GetId
    /// applies to unsaved items.
    /// </summary>
    private Cyritia.Main.Model.Accounting.Price GetAccountingPriceObject(Cyritia.Main.Order.Price.PriceObject price, Delivery del) {
        var priId = price.PRI_PIT_Id;
        var pasId = price.PRI_PAS_Id;
        var pexId = price.PRI_PEX_Id;
        var dexId = price.PRI_DEX_Id;
        var adrId = price.PRI_ADR_Id;
        var shiId = price.PRI_SHI_Id;

        if (!string.IsNullOrEmpty(price.targetGUID)) {
            if (priId == 0) {
                var pit = del.PriceItems.FirstOrDefault(x => x.tmpGuid.ToString() == price.targetGUID);
                if (pit is not null) { priId = pit.Model.IdentityId * -1; }
            }
            if (pasId == 0) {
                var pas = del.AddServices.FirstOrDefault(x => x.tmpGuid.ToString() == price.targetGUID);
                if (pas is not null) { pasId = pas.Model.IdentityId * -1; }
            }
            if (pexId == 0) {
                var pex = del.Expenses.FirstOrDefault(x => x.tmpGuid.ToString() == price.targetGUID);
                if (pex is not null) { pexId = pex.Model.IdentityId * -1; }
            }
            if (dexId == 0) {
                var dex = del.DirectExpenses.FirstOrDefault(x => x.tmpGuid.ToString() == price.targetGUID);
                if (dex is not null) { dexId = dex.Model.IdentityId * -1; }
            }
            if (adrId == 0) {
                var adr = del.Addresses.FirstOrDefault(x => x.tmpGuid.ToString() == price.targetGUID);
                if (adr is not null) { adrId = adr.Model.IdentityId * -1; }
            }
            if (shiId == 0) {
                var shi = del.Shipments.FirstOrDefault(x => x.tmpGuid.ToString() == price.targetGUID);
                if (shi is not null) { shiId = shi.Model.IdentityId * -1; }
            }
        }

        // PCC_PAE_Id comes from the cached price collection calculation, or 0 when none is found.
        Cyritia.Main.Model.Accounting.Price p = new Cyritia.Main.Model.Accounting.Price() {
            OFF_Id = price.OFF_Id,
            PRI_TAX_Id = price.PRI_TAX_Id,
            PRI_DEL_Id = price.PRI_DEL_Id,
            PRI_PIT_Id = priId,
            PRI_PAS_Id = pasId,
            PRI_PEX_Id = pexId,
            PRI_SHI_Id = shiId,
            PRI_DEX_Id = dexId,
            PRI_RCU_Id = price.PRI_RCU_Id,
            PRI_PLI_Id = price.PRI_PLI_Id,
            PRI_PCC_Id = price.PRI_PCC_Id,
            PRI_PPT_Id = (int)price.PRI_PPT_Id,
            PRI_CUR_Id_Customer = price.PRI_CUR_Id_Customer,
            PRI_Price_Standard = price.PRI_Price_Standard,
            PRI_ResourceValue_Standard = price.PRI_ResourceValue_Standard,
            PRI_Price_Customer = price.PRI_Price_Customer,
            PRI_ResourceValue_Customer = price.PRI_ResourceValue_Customer,
            PCC_PAE_Id = _cache.PriceCollectionCalculations.GetSingle(price.OFF_Id, price.PRI_PCC_Id, true)?.PCC_PAE_Id ?? 0
        };
        return p;
    }

    /// <summary>
    /// OFF_Id must be set first because GetAccountPreview and the EU properties read the office
    /// through it.
    /// </summary>
    private void Load(Delivery del) {
        OFF_Id = del.OFF_Id;
        GetAccountPreview(del);
    }

    /// <summary>
    /// The EU visibility and name properties read the office from the cache on every get and raise
    /// no change notification; a unit is visible when its name is non-empty.
    /// </summary>
    public bool EU1Visible {
        get { return !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit1Name); }
    }

    public bool EU2Visible {
        get { return !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit2Name); }
    }

    public bool EU3Visible {
        get { return !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit3Name); }
    }

    public bool EU4Visible {
        get { return !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit4Name); }
    }

    public bool EU5Visible {
        get { return !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit5Name); }
    }

    public string EU1_Name { get { return _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit1Name; } }
    public string EU2_Name { get { return _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit2Name; } }
    public string EU3_Name { get { return _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit3Name; } }
    public string EU4_Name { get { return _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit4Name; } }
    public string EU5_Name { get { return _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit5Name; } }

    private bool? _dialogResult;
    public bool? DialogResult {
        get { return _dialogResult; }
        set {
            if (_dialogResult != value) {
                _dialogResult = value;
                OnPropertyChanged("DialogResult");
            }
        }
    }

    private ICommand _closeCommand;

    /// <summary>
    /// Created once on first access; CanClose is constant true, so the command can always execute.
    /// </summary>
    public ICommand CloseCommand {
        get {
            if (_closeCommand == null) {
                _closeCommand = new RelayCommand(
                    param => Close(),
                    param => CanClose);
            }
            return _closeCommand;
        }
    }

    /// <summary>
    /// Ends the dialog and returns true
    /// </summary>
    public void Close() {
        // Raises PropertyChanged for DialogResult only the first time; later calls change nothing
        // because the value is already true.
        DialogResult = true;
    }

    public static bool CanClose {
        get { return true; }
    }
}
