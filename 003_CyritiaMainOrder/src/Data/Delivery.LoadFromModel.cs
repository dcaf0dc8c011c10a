/*
 * Refreshes an existing delivery object and all of its child collections from a model snapshot.
 * Worker timer tasks are suspended for the whole load. Scalar fields come first, then each child
 * list is synced through `_deliveryHelper.UpdateList`. The objects are then linked to each other:
 * addresses to shipments, packages to goods items and PODs, and crediting units to their owners.
 * Delivery logs are rebuilt from an ordered list of source objects, and saved prices are read into
 * each item and into the delivery total. The order of the steps matters, because later steps look
 * up objects by office and id in collections that earlier steps filled.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Order.ResourceCrediting;
using ModelOrder = Cyritia.Main.Model.Order.Delivery;

namespace Cyritia.Main.Order.Data;

public partial class Delivery : OrderDataItem<ModelOrder>
{
    /// <summary>
    /// Can be called again on a delivery that is already loaded. Existing child objects are updated
    /// in place through `UpdateList`, and leftover delivery logs are removed explicitly further
    /// down.
    /// </summary>
    internal override void Load(ModelOrder model)
    {
        _isLoading = true;
        // Records whether worker tasks were already suspended before this call. Only a load that
        // did the suspending resumes them at the end, so a suspension held by a caller stays in
        // place.
        var wtsState = WorkerTasksSuspended;
        SuspendWorkerTimerTasks(true);
        // Load local variables
        LoadLocal(model);

        // The price object gets its back-reference before any price is loaded into it at the end
        // of the load.
        DeliveryPrice.Delivery = this;

        // To check which delayed saves to cancel later
        SetOriginalValues();

        // Update local collections
        var state = new List<object>();

        // DeliveryInvoiceInformation
        _deliveryHelper.UpdateList(model.DeliveryInvoiceInformations, Invoices, 
            this); // Delivery_Load_DeliveryInvoiceInformations
        // Only the first invoice per `INH_InvoiceNo` goes into `state`, so only that invoice gets
        // a delivery log. For example, invoices numbered 10, 10 and 11 add two entries.
        var invoicesRead = new Dictionary<int, bool>();
        foreach (var invoice in Invoices)
        {
            if (invoicesRead.ContainsKey(invoice.INH_InvoiceNo)) continue;
            state.Add(invoice);
            invoicesRead[invoice.INH_InvoiceNo] = true;
        }

        // `InvoiceClosed` is read only after the invoice list has been synced. A closed invoice
        // switches the delivery to its saved price.
        if (InvoiceClosed)
        {
            UseSavedPrice = true;
        }
        // DeliverySupplierBillInformation
        _deliveryHelper.UpdateList(model.DeliverySupplierBillInformations, SupplierBills, this); // Delivery_Load_DeliverySupplierBillInformations
        // Supplier bills are deduplicated the same way, by `SBI_BillNo`, before being queued for
        // logs.
        var suppBillsRead = new Dictionary<int, bool>();
        foreach (var supplierBill in SupplierBills)
        {
            if (suppBillsRead.ContainsKey(supplierBill.SBI_BillNo)) continue;
            state.Add(supplierBill);
            suppBillsRead[supplierBill.SBI_BillNo] = true;
        }

        // DeliverySalaryInformation
        _deliveryHelper.UpdateList(model.DeliverySalaryInformations, Salaries, this); // Delivery_Load_DeliverySalaryInformation

        //DeliveryReceiptInformation
        _deliveryHelper.UpdateList(model.DeliveryReceiptInformations, Receipts, this); // Delivery_Load_DeliveryReceiptInformation
        // Runs only after the receipt list has been synced from the model.
        ResetReceiptInformation();

        // Without scheduled-template information the template id becomes 0 and the name becomes an
        // empty string.
        DEL_Id_ScheduledTemplate = model.DeliveryScheduledTemplateInformation?.DEL_Id_ScheduledTemplate ?? 0;
        ScheduleParentTemplateName = model.DeliveryScheduledTemplateInformation?.DEL_TemplateName ?? "";

        // Internet-order validation is turned on only when the model carries internet-order
        // information. The update flag is copied from that information.
        if (model.DeliveryInternetOrderInformation != null)
        {
            ValidateInternetOrder = true;
            ValidateInternetOrderUpdate = model.DeliveryInternetOrderInformation.IOR_Update;
        }
        else
        {
            ValidateInternetOrder = false;
            ValidateInternetOrderUpdate = false;
        }

        // Addresses
        _deliveryHelper.UpdateList(model.Addresses, Addresses, this); // Delivery_Load_Addresses
        // Addresses are sorted before the loop and before the office/id lookups below use them.
        Addresses.Sort();

        foreach (var adr in Addresses)
        {
            // Locks
            var locks = model.Locks.Where(l => l.OFF_Id == adr.OFF_Id && l.LOC_ADR_Id == adr.ADR_Id).ToList();
            // The address is passed as an extra argument here, as is done later for correction
            // crediting units and package scans.
            _deliveryHelper.UpdateList(locks, adr.Locks, this, [adr]); // Delivery_Load_AddressLocks

            //Consignment adresses
            var consArdresses = model.ConsignmentAddresses.Where(c => c.OFF_Id == adr.OFF_Id && c.CAR_ADR_Id_Consignment == adr.ADR_Id).ToList();
            _deliveryHelper.UpdateList(consArdresses, adr.Connections, this); // Delivery_Load_ConsignmentAddresses
            // `SkipConsignmentChildAddresses` is reset to false at the end of the load, so it only
            // affects a single call.
            if (!SkipConsignmentChildAddresses)
            {
                foreach (var consignmentAddress in adr.Connections)
                {
                    // The child address belongs to the consigned shipment's delivery when a
                    // shipment with the matching `DEL_Id` exists. Otherwise it falls back to this
                    // delivery.
                    var childDelivery = ConsignedShipments.FirstOrDefault(x=> x.SHI_DEL_Id == consignmentAddress.DEL_Id_Child)?.Delivery;
                    consignmentAddress.ChildAddress = _dataAddressFactory.Create(
                        childDelivery ?? this,
                        null,
                        null,
                        model.ConsignmentChildAddresses.FirstOrDefault(x => x.ADR_Id == consignmentAddress.CAR_ADR_Id_Child)
                    );
                    // A missing child address is only logged, and loading goes on with a null
                    // `ChildAddress`.
                    if (consignmentAddress.ChildAddress == null)
                    {
                        _cyritiaLogger.LogError(
                            new Exception(),
                            $"No ConsignmentChildAddress found for CAR_ADR_Id_Child {consignmentAddress.CAR_ADR_Id_Child} in order DEL_Id {DEL_Id}"
                        );
                    }
                }
            }
        }

        // Start and end addresses are looked up by the delivery's own office and address ids, only
        // after the address list has been filled.
        StartAddress = Addresses[OFF_Id, DEL_ADR_Id_Start];
        EndAddress = Addresses[OFF_Id, DEL_ADR_Id_End];

        if (model.ConsignorAddress != null)
        {
            ConsignorAddress.Load(model.ConsignorAddress);
        }
        if (model.ConsigneeAddress != null)
        {
            ConsigneeAddress.Load(model.ConsigneeAddress);
        }
        // Shipments
        _deliveryHelper.UpdateList(model.Shipments, Shipments, this); // Delivery_Load_Shipments
        // Each shipment's from and to addresses are set before the trashed check, so trashed
        // shipments still get their addresses. They are not registered on those addresses, and
        // they get no `CreditNotes`.
        Shipments.Sort();
        foreach (var shi in Shipments)
        {
            shi.AddressFrom = Addresses[shi.OFF_Id, shi.SHI_ADR_Id_From];
            shi.AddressTo = Addresses[shi.OFF_Id, shi.SHI_ADR_Id_To];

            if (shi.SHI_Trashed) continue;

            // The comparison is by reference. The end address never records a shipment starting
            // from it, and the start address never records a shipment ending at it.
            if (shi.AddressFrom != EndAddress)
            {
                shi.AddressFrom.ShipmentFrom = shi;
            }

            if (shi.AddressTo != StartAddress)
            {
                shi.AddressTo.ShipmentTo = shi;
            }
            // Bill numbers are joined without duplicates. For example, bills 5, 5 and 7 for this
            // shipment give "5, 7".
            shi.CreditNotes = string.Join(", ", model.DeliverySupplierBillInformations.Where(x => x.SHI_Id == shi.SHI_Id).Select(x => x.SBI_BillNo).Distinct());
        }

        // DeliveryOptions
        _deliveryHelper.UpdateList(model.DeliveryOptions, DeliveryOptions, this); // Delivery_Load_DeliveryOptions

        // DeliveryCapacities
        _deliveryHelper.UpdateList(model.DeliveryCapacities, DeliveryCapacities, this); // Delivery_Load_DeliveryCapacities

        // DeliveryCorrections
        _deliveryHelper.UpdateList(model.DeliveryCorrections, DeliveryCorrections, this); // Delivery_Load_DeliveryCorrections

        // DeliveryProducts
        _deliveryHelper.UpdateList(model.DeliveryDeliveryProducts, DeliveryProducts, this); // Delivery_Load_DeliveryProducts

        // DeliveryLooseItemBalances
        _deliveryHelper.UpdateList(model.DeliveryLooseItemBalances, DeliveryLooseItemBalances, this); // Delivery_Load_DeliveryLooseItemBalances

        // Packages
        _deliveryHelper.UpdateList(model.Packages, Packages, this); // Delivery_Load_Packages
        foreach (var pac in Packages)
        {
            // Data-changed events on each package's scans stay off until the scans themselves are
            // loaded further down.
            pac.PackageScans.PrevedDataChangedEvents = true;
        }

        // LoadCarriers
        _deliveryHelper.UpdateList(model.LoadCarriers, LoadCarriers, this); // Delivery_Load_LoadCarriers

        // ProofOfDeliveries
        _deliveryHelper.UpdateList(model.ProofOfDeliveries, PODs, this); // Delivery_Load_ProofOfDeliveries

        // DangerousGoods
        _deliveryHelper.UpdateList(model.DangerousGoods, DangerousGoods, this); // Delivery_Load_DangerousGoods

        // PriceAddService
        _deliveryHelper.UpdateList(model.PriceAddServices, AddServices, this); // Delivery_Load_PriceAddService

        // PriceExpenses
        _deliveryHelper.UpdateList(model.PriceExpenses, Expenses, this); // Delivery_Load_PriceExpenses

        // PriceDirectExpense
        _deliveryHelper.UpdateList(model.DirectExpenses, DirectExpenses, this); // Delivery_Load_DirectExpenses

        // PriceItem
        _deliveryHelper.UpdateList(model.PriceItems, PriceItems, this); // Delivery_Load_PriceItem

        // NotificationLogs
        _deliveryHelper.UpdateList(model.NotificationLog, NotificationLog, this); // Delivery_Load_NotificationLogs
        NotificationLog.Sort();

        // NotificationRequest
        _deliveryHelper.UpdateList(model.NotificationRequests, NotificationRequests, this); // Delivery_Load_NotificationRequests
        foreach (var nor in NotificationRequests)
        {
            // NotificationRequestSelection
            var locSelections = model.NotificationRequestSelections.Where(l => l.OFF_Id == nor.OFF_Id && l.NRS_NOR_Id == nor.NOR_Id).ToList();
            _deliveryHelper.UpdateList(locSelections, nor.Selections, this); // Delivery_Load_NotificationRequestSelections
        }

        // Damages
        _deliveryHelper.UpdateList(model.Damages, Damages, this); // Delivery_Load_Damages
        // GoodsItems
        _deliveryHelper.UpdateList(model.GoodsItems, GoodsItems, this); // Delivery_Load_GoodsItems
        foreach (var goi in GoodsItems)
        {
            // The package link is set with `NoDataChanged` raised, so linking does not mark the
            // goods item as changed. A `GOI_PAC_Id` of 0 means the item has no package.
            goi.NoDataChanged = true;
            goi.Package = goi.GOI_PAC_Id != 0 ? Packages[goi.OFF_Id, goi.GOI_PAC_Id] : null;
            goi.NoDataChanged = false;
        }

        // DeliveryAttachments
        _deliveryHelper.UpdateList(model.DeliveryAttachments, Attachments, this); // Delivery_Load_DeliveryAttachments

        // Damage attachments and damage packages are filtered by office and damage id, then synced
        // into each damage.
        foreach (var dam in Damages)
        {
            // DamageAttachments
            var daAttachments = model.DamageAttachments
                .Where(l => l.OFF_Id == dam.OFF_Id && l.DAA_DAM_Id == dam.DAM_Id).ToList();
            _deliveryHelper.UpdateList(daAttachments, dam.DamageAttachments, this); // Delivery_Load_DamageAttachments

            // DamagePackages
            var damPackages = model.DamagePackages.Where(x => x.OFF_Id == dam.OFF_Id && x.DAP_DAM_Id == dam.DAM_Id).ToList();
            _deliveryHelper.UpdateList(damPackages, dam.DamagePackages, this); // Delivery_Load_DamagePackages
        }

        // ContainerItems
        _deliveryHelper.UpdateList(model.ContainerItems, Containers, this); // Delivery_Load_ContainerItems
        // Correction crediting units are filtered per correction and synced with the correction as
        // an extra argument.
        foreach (var dco in DeliveryCorrections)
        {
            // CorrectionCreditingUnits
            var correctionCUs = model.CorrectionCreditingUnits.Where(l => l.OFF_Id == dco.OFF_Id && l.CCU_DCO_Id == dco.DCO_Id).ToList();
            _deliveryHelper.UpdateList(correctionCUs, dco.CorrectionCreditingUnits, this, [dco]); // Delivery_Load_CorrectionCreditingUnits
        }

        foreach (var shi in Shipments)
        {
            // ResourceCreditingUnits
            var creditingUnits = model.ResourceCreditingUnits.Where(i => i.OFF_Id == shi.OFF_Id && i.RCU_SHI_Id == shi.SHI_Id).ToList();
            _deliveryHelper.UpdateList(creditingUnits, shi.ResourceCreditingUnits, this); // Delivery_Load_ShipmentResourceCreditings
            // Each unit gets a back-reference to its shipment after the sync, whether the unit is
            // new or existing.
            shi.ResourceCreditingUnits.ToList().ForEach(x => x.Shipment = shi);
        }
        foreach (var pas in AddServices)
        {
            // ResourceCreditingUnits
            var creditingUnits = model.ResourceCreditingUnits.Where(i => i.OFF_Id == pas.OFF_Id && i.RCU_PAS_Id == pas.PAS_Id).ToList();
            _deliveryHelper.UpdateList(creditingUnits, pas.ResourceCreditingUnits, this); // Delivery_Load_AddServiceResourceCreditings
            pas.ResourceCreditingUnits.ToList().ForEach(x => x.AddService = pas);

            // Shipment
            pas.Shipment = Shipments[pas.OFF_Id, pas.PAS_SHI_Id];
            // If the stored `PAS_SHI_Id` resolves, the service keeps that shipment. Otherwise the
            // active shipments are searched for one whose resource fields all equal those of one
            // of the service's crediting units. With no active shipments the shipment stays null.
            if (pas.Shipment != null) continue;
            foreach (var shipment in Shipments.ActiveItems)
            {
                foreach (var rcu in pas.ResourceCreditingUnits)
                {
                    // A shipment matches only when office resource, `WSE`, `EMP`, `VHC` and `SCO`
                    // ids are all equal. One differing field skips that crediting unit.
                    if (shipment.SHI_OFF_Id_Resource != rcu.RCU_OFF_Id_Resource ||
                        shipment.SHI_WSE_Id != rcu.RCU_WSE_Id ||
                        shipment.SHI_EMP_Id != rcu.RCU_EMP_Id ||
                        shipment.SHI_VHC_Id != rcu.RCU_VHC_Id ||
                        shipment.SHI_SCO_Id != rcu.RCU_SCO_Id)
                    {
                        continue;
                    }
                    // Both the object link and the stored id are updated, so the match is also
                    // carried in `PAS_SHI_Id`.
                    pas.Shipment = shipment;
                    pas.PAS_SHI_Id = shipment.SHI_Id;
                    break;
                }

                // When no unit matched the shipment just checked, the service is assigned the
                // first active shipment. The next outer iterations then skip through the
                // `continue`.
                if (pas.Shipment != null) continue;
                pas.Shipment = Shipments.ActiveItems[0];
                pas.PAS_SHI_Id = Shipments.ActiveItems[0].SHI_Id;
            }
        }

        foreach (var pit in PriceItems)
        {
            // ResourceCreditingUnits
            var creditingUnit = model.ResourceCreditingUnits.FirstOrDefault(i =>
                i.OFF_Id == pit.OFF_Id && i.RCU_PIT_Id == pit.PIT_Id && i.RCU_RCT_Id != 3);
            if (creditingUnit != null)
            {
                // A new crediting-unit object is created from the factory here, rather than synced
                // through `UpdateList`.
                pit.ResourceCreditingUnit = _resourceCreditingUnitFactory.Create(this, creditingUnit);
                pit.ResourceCreditingUnit.PriceItem = pit;
            }

            // A `PIT_SHI_Id` of 0 or less leaves the item's shipment as it was.
            if (pit.PIT_SHI_Id > 0)
            {
                pit.Shipment = Shipments[pit.OFF_Id, pit.PIT_SHI_Id];
            }
            var correctionCUs = model.ResourceCreditingUnits.Where(i =>
                i.OFF_Id == pit.OFF_Id && i.RCU_PIT_Id == pit.PIT_Id && i.RCU_RCT_Id == 3).ToList();
            // Delivery_Load_PriceItemResourceCreditingCorrection
            _deliveryHelper.UpdateList(correctionCUs, pit.CorrectionResourceCreditingUnits, this); 
            pit.CorrectionResourceCreditingUnits.ToList().ForEach(x => x.PriceItem = pit);
        }

        foreach (var adr in Addresses)
        {
            // ResourceCreditingUnits
            var creditingUnits = model.ResourceCreditingUnits.Where(i => i.OFF_Id == adr.OFF_Id && i.RCU_ADR_Id == adr.ADR_Id).ToList();
            _deliveryHelper.UpdateList(creditingUnits, adr.ResourceCreditingUnits, this); // Delivery_Load_PriceItemResourceCreditingCorrection
            // Back-references are set after the sync, as is done for shipments and add services.
            adr.ResourceCreditingUnits.ToList().ForEach(x => x.Address = adr);
        }

        // ResourceCreditingUnits - Fix ResourceCreditingUnit deduction reference (RCU_RCU_Id_MainShipmentDeductionOriginal)
        foreach (var rcu in ResourceCreditingUnits.Where(x => x.RCU_RCU_Id_MainShipmentDeductionOriginal != 0))
        {
            // Runs after every crediting-unit list above is filled, so the original unit can be
            // found. Without a match the reference becomes null.
            rcu.MainShipmentDeductionOriginalCreditingUnit =
                ResourceCreditingUnits.FirstOrDefault(i =>
                    i.OFF_Id == rcu.OFF_Id && i.RCU_Id == rcu.RCU_RCU_Id_MainShipmentDeductionOriginal);
        }

        // Automatic-cost items are relinked by `PIT_RCU_Id`. This replaces any unit assigned from
        // the model earlier in the load. The lookup matches `RCU_Id` only, not the office.
        foreach (var pit in PriceItems.Where(x => x.AutomaticCost))
        {
            if (pit.PIT_RCU_Id == 0)
            {
                _cyritiaLogger.LogWarning($"Loading order {DEL_Id} with Automatic Cost price item {pit.PIT_Id} that has PIT_RCU_Id 0.");
            }
            else
            {
                var id = pit.PIT_RCU_Id;
                // The id is copied into a local before the lambda uses it.
                pit.ResourceCreditingUnit = ResourceCreditingUnits.FirstOrDefault(x => x.RCU_Id == id);
                if (pit.ResourceCreditingUnit == null)
                {
                    _cyritiaLogger.LogWarning($"Loading order {DEL_Id} with Automatic Cost price item {pit.PIT_Id} missing RCU with id {id}");
                }
            }
        }

        _deliveryHelper.UpdateList(model.FreightBillScans, FreightBillScans, this); // Delivery_Load_FreightBillScans
        // The `state` order decides the order in which logs are loaded: invoices, supplier bills,
        // freight bill scans, home-delivery entries, package scans, then the model's own delivery
        // logs.
        state.AddRange(FreightBillScans);

        // HomeDeliveryInformationLogs
        _deliveryHelper.UpdateList(model.HomeDeliveryInformations, HomeDeliveryInformationLogs, this); // Delivery_Load_HomeDeliveryInformations
        state.AddRange(HomeDeliveryInformationLogs);

        // DeliveryCustomsInformation
        if (model.DeliveryCustomsInformation != null)
        {
            // Customs information is created once and reloaded on later calls. When the model has
            // none and none exists yet, it is created with a null model.
            if (CustomsInformation == null)
            {
                CustomsInformation = _deliveryCustomsInformationFactory.Create(this, model.DeliveryCustomsInformation);
            }
            else
            {
                CustomsInformation.Load(model.DeliveryCustomsInformation);
            }
        }
        else if (CustomsInformation == null)
        {
            CustomsInformation = _deliveryCustomsInformationFactory.Create(this, null);
        }

        // Load PackageScans
        foreach (var pac in Packages)
        {
            var packageScans = model.PackageScans.Where(i => i.OFF_Id == pac.OFF_Id && i.PSC_PAC_Id == pac.PAC_Id);
            _deliveryHelper.UpdateList(packageScans, pac.PackageScans, this, [pac]);
            // Re-enables data-changed events that were suppressed on the package scans earlier in the
            // load.
            pac.PackageScans.PrevedDataChangedEvents = false;
            // Scans are queued for logs only after their events are re-enabled.
            state.AddRange(pac.PackageScans);
        }

        // Load PackagePODs
        foreach (var pod in PODs)
        {
            var packagePODs = model.PackageProofOfDeliveries.Where(i => i.OFF_Id == pod.OFF_Id && i.PPD_POD_Id == pod.POD_Id);
            _deliveryHelper.UpdateList(packagePODs, pod.PackagePODs, this); // Delivery_Load_PackagePODs
            foreach (var packagePOD in pod.PackagePODs)
            {
                packagePOD.POD = pod;
                // The package is resolved by office and `PPD_PAC_Id`, and the scan is then looked
                // up inside that package's own scan list.
                packagePOD.Package = Packages[packagePOD.OFF_Id, packagePOD.PPD_PAC_Id];
                packagePOD.PackageScan = packagePOD.Package.PackageScans[packagePOD.OFF_Id, packagePOD.PPD_PSC_Id];
            }

            var proofOfDeliveryAttachments = model.ProofOfDeliveryAttachments.Where(l => l.OFF_Id == pod.OFF_Id && l.PDA_POD_Id == pod.POD_Id).ToList();
            _deliveryHelper.UpdateList(proofOfDeliveryAttachments, pod.ProofOfDeliveryAttachments, this); // Delivery_Load_ProofOfDeliveryAttachments
        }

        // Load DangerGoodsPackages
        foreach (var dgo in DangerousGoods)
        {
            var dangerousGoodsPackages = model.DangerousGoodsPackages.Where(i => i.OFF_Id == dgo.OFF_Id && i.DGP_DGO_Id == dgo.DGO_Id);
            _deliveryHelper.UpdateList(dangerousGoodsPackages, dgo.DangerousGoodsPackages, this); // Delivery_Load_DangerousGoodsPackages
            foreach (var dangerousPackage in dgo.DangerousGoodsPackages)
            {
                // The link back to the dangerous-goods entry is made through an office/id lookup,
                // not from the loop variable.
                dangerousPackage.DangerousGoods = DangerousGoods[dangerousPackage.OFF_Id, dangerousPackage.DGP_DGO_Id];
                dangerousPackage.Package = Packages[dangerousPackage.OFF_Id, dangerousPackage.DGP_PAC_Id];
            }
        }

        // Load Shipment Extra Resources
        foreach (var shi in Shipments)
        {
            var extraResources = model.ShipmentExtraResources.Where(l => l.OFF_Id == shi.OFF_Id && l.SER_SHI_Id == shi.SHI_Id).ToList();
            // The shipment, not the delivery, is passed as the owner for extra resources. The same
            // holds for crediting corrections below.
            _deliveryHelper.UpdateList(extraResources, shi.ExtraResources, shi); // Delivery_Load_ShipmentExtraResources
        }

        // The dictionary is rebuilt on every load. `TryAdd` keeps only the first entry per
        // `DEL_Id`.
        ConsignmentInformations.Clear();
        foreach (var consigInfo in model.ConsignmentInformations)
        {
            ConsignmentInformations.TryAdd(consigInfo.DEL_Id, _consignmentInformationFactory.Create(consigInfo));
        }

        foreach (var shi in Shipments)
        {
            // CreditingCorrections
            var correctionCUs = model.CreditingCorrections.Where(l => l.OFF_Id == shi.OFF_Id && l.CCO_SHI_Id == shi.SHI_Id).ToList();
            _deliveryHelper.UpdateList(correctionCUs, shi.CreditingCorrections, shi); // Delivery_Load_ShipmentCreditingCorrections
        }

        // Prepare current logs
        state.AddRange(model.DeliveryLogs); // Delivery_LoadLogs order is important
        // The loaded flag is only ever set to true here, never cleared.
        if (model.DeliveryLogs.Count > 0)
        {
            IsDeliveryLogsLoaded = true;
        }
        // Starts as a copy of every current log. Each log that is matched again is removed from
        // this list, and whatever remains is deleted after the loop.
        var logsToRemove = new List<DeliveryLog>(DeliveryLogs);
        // An unmatched object gets a new log, added with a second argument of false. A matched log
        // is kept by dropping it from `logsToRemove`.
        DeliveryLog CreateNewLogIfNeeded(DeliveryLog log)
        {
            if (log == null)
            {
                log = _deliveryLogFactory.Create(this, null);
                DeliveryLogs.Add(log, false);
            }
            else
            {
                logsToRemove.Remove(log);
            }

            return log;
        }

        // Load logs (order is important)
        foreach (var obj in state)
        {
            // Each queued object is matched to an existing log by its own id. Examples are
            // `INH_Id` for invoices, `PSC_Id` for package scans and `DLO_Id` for model logs.
            DeliveryLog deliveryLog = null;
            if (obj is DeliveryInvoiceInformation invoice) // m_Delivery_Load_DeliveryInvoiceInformationsChanged
            {
                deliveryLog = DeliveryLogs.FirstOrDefault(i =>
                    i.Invoice != null && i.Invoice.INH_Id == invoice.INH_Id);
                deliveryLog = CreateNewLogIfNeeded(deliveryLog);
                deliveryLog.Load(invoice);
                continue;
            }
            if (obj is DeliverySupplierBillInformation supplierBill) // m_Delivery_Load_DeliverySupplierBillInformationsChanged
            {
                deliveryLog = DeliveryLogs.FirstOrDefault(i =>
                    i.SupplierBill != null && i.SupplierBill.SBI_Id == supplierBill.SBI_Id);
                deliveryLog = CreateNewLogIfNeeded(deliveryLog);
                deliveryLog.Load(supplierBill);
                continue;
            }
            if (obj is FreightBillScan freightBillScan) // m_Delivery_Load_FreightBillScansChanged
            {
                deliveryLog = DeliveryLogs.FirstOrDefault(i =>
                    i.FreightBillScan != null && i.FreightBillScan.FBS_Id == freightBillScan.FBS_Id);
                deliveryLog = CreateNewLogIfNeeded(deliveryLog);
                // The cast selects the `Load` overload for scans. Package scans below use the same
                // overload.
                deliveryLog.Load((IScanBase)freightBillScan);
                continue;
            }
            if (obj is PackageScan packageScan) // m_Delivery_Load_PackageScansChanged
            {
                deliveryLog = DeliveryLogs.FirstOrDefault(i => i.PackageScan != null && i.PackageScan.PSC_Id == packageScan.PSC_Id);
                deliveryLog = CreateNewLogIfNeeded(deliveryLog);
                deliveryLog.Load((IScanBase)packageScan);
                continue;
            }
            if (obj is HomeDeliveryInformation homeDeliveryInformation) // m_Delivery_Load_HomeDeliveryInformationsChanged
            {
                deliveryLog = DeliveryLogs.FirstOrDefault(i =>
                    i.HomeDelivery != null && i.HomeDelivery.HDI_Id == homeDeliveryInformation.HDI_Id);
                deliveryLog = CreateNewLogIfNeeded(deliveryLog);
                deliveryLog.Load(homeDeliveryInformation);
                continue;
            }
            if (obj is Cyritia.Main.Model.Order.DeliveryLog deliveryLogModel)
            {
                deliveryLog = DeliveryLogs.FirstOrDefault(i => i.DLO_Id == deliveryLogModel.DLO_Id);
                deliveryLog = CreateNewLogIfNeeded(deliveryLog);
                deliveryLog.Load(deliveryLogModel);
            }
        }

        // Remove any left-over logs (from previous refresh)
        foreach (var log in logsToRemove)
        {
            // Removes logs left from a previous load that matched no current source object.
            DeliveryLogs.Remove(log);
        }

        // Shipment logs
        foreach (var shipment in Shipments) // Delivery_Load_ShipmentLogs
        {
            // Shipment logs are filled from the unsorted delivery log list before that list is
            // replaced by a sorted copy.
            var logs = DeliveryLogs.Where(i => i.OFF_Id == shipment.OFF_Id && i.DLO_SHI_Id == shipment.SHI_Id).ToList();
            _deliveryHelper.UpdateList(logs, shipment.DeliveryLogs);
        }

        // Update dimensions in delivery log
        if (model.DeliveryDimensionLogs.Count > 0)
        {
            foreach (var log in DeliveryLogs)
            {
                // Dimension logs are refreshed only when the model carries any. Otherwise existing
                // dimension logs stay untouched. A log with `DLO_DDL_Id` 0 loses its dimension
                // log.
                if (log.DLO_DDL_Id != 0)
                {
                    // `Find` returns null when no dimension log matches. That null is then passed
                    // to the factory or to `Load`.
                    var dimLog =
                        model.DeliveryDimensionLogs.Find(i => i.OFF_Id == log.OFF_Id && i.DDL_Id == log.DLO_DDL_Id);
                    if (log.DimensionLog == null)
                    {
                        log.DimensionLog = _deliveryDimensionLogFactory.Create(this, dimLog);
                    }
                    else
                    {
                        log.DimensionLog.Load(dimLog);
                    }
                }
                else
                {
                    log.DimensionLog = null;
                }
            }
        }

        // Sort order
        DeliveryLogs = _observableCollectionExFactory.Create(DeliveryLogs.OrderBy(i => i.DLO_LogTime));
        
        _deliveryHelper.UpdateList(model.DeliveryRouteOptimizationLogs, DeliveryRouteOptimizationLogs, this); // Delivery_Load_DeliveryRouteOptimizationLogs
        // Sorted before being split per shipment. Each shipment's list is then re-created ordered
        // by `ETA_LogTime`.
        DeliveryRouteOptimizationLogs.Sort();

        foreach (var shipment in Shipments) // Delivery_Load_ShipmentRouteOptimizationLogs
        {
            var logs = DeliveryRouteOptimizationLogs.Where(i => i.OFF_Id == shipment.OFF_Id && i.ETA_SHI_Id == shipment.SHI_Id).ToList();
            _deliveryHelper.UpdateList(logs, shipment.DeliveryRouteOptimizationLogs);
            shipment.DeliveryRouteOptimizationLogs = _observableCollectionExFactory.Create(shipment.DeliveryRouteOptimizationLogs.OrderBy(i => i.ETA_LogTime));
        }

        _deliveryHelper.UpdateList(model.ExternalDataLogs, ExternalDataLogs, this); // Delivery_Load_ExternalDataLogs
        _deliveryHelper.UpdateList(model.UnhandledShipmentSyncActions, UnhandledShipmentSyncActions, this); // Delivery_Load_ShipmentSyncActions
        _deliveryHelper.UpdateList(model.ExternalCreditDatas, ExternalCreditDatas, this); // Delivery_Load_ExternalCreditDatas

        _deliveryHelper.UpdateList(model.DeliveryQueries, DeliveryQueries, this); // Delivery_Load_DeliveryQueries

        // The flag is true only while query replies are being synced.
        _isQueryRepliesFromConsignmentChildrenLoaded = true;
        _deliveryHelper.UpdateList(model.QueryReplies, QueryReplies, this); // Delivery_Load_QueryReplies

        _isQueryRepliesFromConsignmentChildrenLoaded = false;

        DEL_QUS_Id_Action(true);

        _deliveryHelper.UpdateList(model.DeliveryMergedExternalIds, DeliveryMergedExternalIds, this);
        _deliveryHelper.UpdateList(model.DeliveryExternalFields, DeliveryExternalFields, this);

        // Maps crediting units by `RCU_Id` for price lookup. Id 0 is skipped, and for duplicate
        // ids the first unit wins.
        var resourceDictionary = new Dictionary<int, ResourceCreditingUnit>();
        foreach (var rcu in ResourceCreditingUnits)
        {
            if (rcu.RCU_Id == 0 || resourceDictionary.ContainsKey(rcu.RCU_Id)) continue;
            resourceDictionary.Add(rcu.RCU_Id, rcu);
        }

        decimal priceTotalStandard = 0;

        // Update local prices
        AddServices.ToList().ForEach(x => x.Price.Clear());
        // All price holders, the delivery price and crediting-unit prices are cleared first, so
        // loading again does not add saved prices on top of earlier ones.
        Expenses.ToList().ForEach(x => x.Price.Clear());
        DirectExpenses.ToList().ForEach(x => x.Price.Clear());
        PriceItems.ToList().ForEach(x => x.Price.Clear());
        DeliveryCorrections.ToList().ForEach(x => x.Price.Clear());
        DeliveryPrice.Clear();
        ResourceCreditingUnits.ToList().ForEach(x => x.ResourcePrice.Clear());

        // Each saved price goes to one owner. A crediting-unit price goes only to its unit and
        // never into the delivery total, and it is dropped when no unit matches. Add-service,
        // expense and direct-expense prices need `PRI_DCO_Id` 0. All non-unit prices also go into
        // `DeliveryPrice`.
        foreach (var pri in model.Prices)
        {
            // Price for a resource crediting unit
            if (pri.PRI_RCU_Id != 0)
            {
                if (resourceDictionary.TryGetValue(pri.PRI_RCU_Id, out var resource))
                {
                    resource.ResourcePrice.LoadPrice(pri);
                    // Only active units with `RCU_RCS_Id` 2 or 3 add their standard price to
                    // `priceTotalStandard`.
                    if (resource.IsActive && (resource.RCU_RCS_Id is 2 or 3))
                        priceTotalStandard += pri.PRI_Price_Standard;
                }
                continue;
            }

            if (pri.PRI_PAS_Id != 0 && pri.PRI_DCO_Id == 0)
            {
                // The lookup uses the delivery's `OFF_Id`, not the price row's office. The same
                // holds for expenses, direct expenses, corrections and price items.
                var addService = AddServices[OFF_Id, pri.PRI_PAS_Id];
                if (addService != null)
                    addService.Price.LoadPrice(pri);
            }
            else if (pri.PRI_PEX_Id != 0 && pri.PRI_DCO_Id == 0)
            {
                var expense = Expenses[OFF_Id, pri.PRI_PEX_Id];
                if (expense != null)
                    expense.Price.LoadPrice(pri);
            }
            else if (pri.PRI_DEX_Id != 0 && pri.PRI_DCO_Id == 0)
            {
                var directExpense = DirectExpenses[OFF_Id, pri.PRI_DEX_Id];
                directExpense?.Price.LoadPrice(pri);
            }
            else
            {
                if (pri.PRI_DCO_Id != 0)
                {
                    var deliveryCorrection = DeliveryCorrections[OFF_Id, pri.PRI_DCO_Id];
                    deliveryCorrection?.Price.LoadPrice(pri);
                    // A correction price is kept on the correction but left out of the delivery
                    // total when the correction's invoice status is `HeldInvoice`.
                    if (deliveryCorrection?.DCO_DIS_Id == DIS_DeliveryInvoiceStatus.HeldInvoice) continue;
                }
                else if (pri.PRI_PIT_Id != 0 && pri.PRI_DCO_Id == 0) // Price for PriceItem
                {
                    var priceItem = PriceItems[OFF_Id, pri.PRI_PIT_Id];
                    priceItem?.Price.LoadPrice(pri);
                }
            }
            DeliveryPrice.LoadPrice(pri);
        }

        OnPropertyChanged("DeliveryPrice");
        // Any saved price lines switch the delivery to its saved price and record the standard
        // total without kickback. With no lines, the state becomes `NotCalculated` and the loaded
        // price becomes 0.
        if (DeliveryPrice.DeliveryPriceCount > 0)
        {
            PriceState = PriceStates.UseSaved;
            LoadedDeliveryPrice = DeliveryPrice.DeliveryPriceWithoutKickBack_Standard;
        }
        else
        {
            PriceState = PriceStates.NotCalculated;
            LoadedDeliveryPrice = 0;
        }

        foreach (var pit in PriceItems)
        {
            // Must be done after prices are set/read
            if (pit.PIT_DIS_Id == DIS_DeliveryInvoiceStatus.Included && pit.InvoiceClosed)
            {
                // An included item on a closed invoice keeps its saved price.
                pit.UseSavedPrice = true;
            }

            // Must be done after prices are set/read
            if (pit.PIT_Credit && pit.PIT_RPC_Id != RPC_ResourcePriceCopyMode.Refund && pit.PIT_RCU_Id == 0)
            {
                // PIT_RCU_Id added as condition for vehicleshare 'plusPost' because lines are then credited by WSE2R_Credit, but no bill number is created on shipment
                if (pit.Delivery.ShipmentsSupplierBillNumbers != "" || pit.Delivery.InvoiceClosed)
                    pit.CreditedByShipment = true;
            }
        }

        // The current `REG` ids are stored once all collections are loaded.
        _loadedREG_Ids = GetCurrentREG_Ids();

        // Cleared at the very end, so changes made while loading do not leave the delivery marked
        // as changed.
        DataChanged = false;
        if (!wtsState)
        {
            // Resumes only when this call did the suspending, as recorded at the start.
            ResumeWorkerTimerTasks();
        }
        _isLoading = false;
        SkipConsignmentChildAddresses = false;
    }
}
