/*
 * Saves a whole delivery order and all its child collections inside one database transaction, with
 * each object's SaveAction flag choosing between saving, deleting or leaving it alone. If the
 * caller asks for it, the save is refused first when the change date returned for the stored
 * delivery differs from the one the caller loaded. Otherwise the transaction is opened and the
 * object graph is walked in dependency order: addresses, the delivery row, shipments, then
 * packages, damages, price items, resource crediting units, prices, attachments and the rest. Each
 * child copies its foreign keys from its in-memory parent objects just before it is saved, so
 * parents must be stored first. Any exception rolls the transaction back and the method returns
 * null.
 */
using Microsoft.Data.SqlClient;

using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Collections.Generic;
using Cyritia.Main.Server.Interfaces.Orders;
using Array = System.Array;
using DateTime = System.DateTime;
using Decimal = System.Decimal;
using Double = System.Double;
using SaveActions = Cyritia.Main.Model.ModelBase.SaveActions;
using Cyritia.Main.Utility;

using System;
using System.Linq;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Server.Orders
{
    public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
    {


        /// <summary>
        /// Returns the saved delivery, or null in two cases: a newer change exists (checked only
        /// when failIfNewerChangeExists is true), or any step throws. The caller cannot tell these
        /// two cases apart from the result. Rows are keyed by OFF_Id plus a table id. Throughout,
        /// id 0 means "not stored yet" for a row and "no link" for a foreign key. EDT_Id goes to
        /// the shipment, package and price item saves, to package deletes and to
        /// UpdateShipmentSyncDel. The messageType, reply and partnerGuid_EdiImport arguments only
        /// reach UpdateShipmentSyncDel at the end.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Create)]
        public Model.Order.Delivery SaveOrder(Model.Order.Delivery del, int USR_Id, bool? validateNewOrder, int externalChangeSource,
            bool clearValidation, string messageType, int EDT_Id, bool reply, Guid? partnerGuid_EdiImport, bool savePrices, bool failIfNewerChangeExists, string callingSource)
        {
            // Filled by InnerSaveDelivery through its out parameter. When the delivery row itself
            // is not saved, it stays 0, and that 0 is what InnerLogDelivery receives.
            int lastDAC_Id = 0;
            // Every later step reads and writes the object returned by CopyDeliveryForSave rather
            // than del, and that object is the one returned on success.
            Model.Order.Delivery delivery = CopyDeliveryForSave(del);
            // The change-date check applies only to a delivery that already exists; a new delivery
            // (DEL_Id 0) has no stored row to compare against.
            if (failIfNewerChangeExists && delivery.DEL_Id != 0)
            {
                // A delivery never changed after creation has no DEL_ChangedDate, so its create
                // date is the value compared.
                DateTime existingChangeDate = delivery.DEL_ChangedDate ?? delivery.DEL_CreateDate;
                // Only an exact match between the returned date and the loaded date allows the
                // save. Example: loaded date 10:00:00; if the call returns 10:05:00 the dates
                // differ, so the method logs and returns null without opening a transaction. This
                // check runs before the try block, so an exception thrown here is not caught below
                // and reaches the caller.
                var newSavedLater = this.CheckAndSetChangeDate(delivery.OFF_Id, delivery.DEL_Id, existingChangeDate);
                if (newSavedLater != existingChangeDate)
                {
                    _cyritiaLogger.LogInformation($"No save since later changes exist on DEL_Id {delivery.DEL_Id}");
                    return null;
                }
            }
            // Every save and delete below passes objTran. It is committed only at the end of the
            // try block and rolled back in the catch, so the database writes either all stay or
            // are all undone.
            SqlTransaction objTran = _databaseAccess.OpenNewConnectionAndBeginTransaction();
            try
            {
                // A new delivery always reports "NEW" to UpdateShipmentSyncDel, replacing whatever
                // message type the caller passed.
                if (delivery.DEL_Id == 0)
                    messageType = "NEW";
                // Only an existing delivery whose DEL_CNT_Id is above 0 refreshes its crediting
                // consignment children. This happens before any of the delivery's own rows are
                // written.
                if ((delivery.DEL_Id != 0) && (delivery.DEL_CNT_Id > 0))
                    this.UpdateCreditingConsignmentChildren(delivery.OFF_Id, delivery.DEL_Id, delivery.DEL_CreditConsignment, delivery.DEL_CUS_Id, delivery.DEL_CNT_Id, delivery.DEL_DIS_Id, objTran);
                // Addresses flagged Save are stored before anything else because the delivery,
                // shipments, locks, prices and other rows copy ADR_Id values from them. Address
                // deletes are left until near the end.
                foreach (Model.Order.Address item in delivery.Addresses.ToList())
                    if (item.SaveAction == SaveActions.Save)
                        InnerSaveAddress(item, delivery, objTran);
                // Start and end addresses are read after the address saves, so the delivery
                // columns take whatever ids those saves left. Both properties must be non-null; a
                // null here throws inside the try, which rolls back and returns null.
                delivery.DEL_ADR_Id_Start = delivery.StartAddress.ADR_Id;
                delivery.DEL_ADR_Id_End = delivery.EndAddress.ADR_Id;
                // Consignor and consignee are handled apart from Addresses and may be null; a null
                // one is skipped.
                foreach (Model.Order.Address item in new Model.Order.Address[] { delivery.ConsignorAddress, delivery.ConsigneeAddress })
                    if (item != null)
                        if (item.SaveAction == SaveActions.Save)
                            InnerSaveAddress(item, delivery, objTran);

                // A missing consignor or consignee leaves the matching delivery column at 0.
                delivery.DEL_ADR_Id_Consignor = delivery.ConsignorAddress?.ADR_Id ?? 0;
                delivery.DEL_ADR_Id_Consignee = delivery.ConsigneeAddress?.ADR_Id ?? 0;
                // The loop walks a ToList snapshot because the Delete branch removes items from
                // ConsignmentAddresses; removing from a List while enumerating it directly throws.
                // The later loops that remove items use the same snapshot pattern.
                foreach (Model.Order.ConsignmentAddress item in delivery.ConsignmentAddresses.ToList())
                {
                    switch (item.SaveAction)
                    {
                        case SaveActions.Save:
                            // Address must be non-null. Its ADR_Id, already handled by the address
                            // saves above, is copied as the consignment address link.
                            item.CAR_ADR_Id_Consignment = item.Address.ADR_Id;
                            this.InnerSaveConsignmentAddress(item, objTran);
                            break;
                        case SaveActions.Delete:
                            // An item with CAR_Id 0 was never stored, so it is simply dropped from
                            // the list. A stored one is dropped only when
                            // InnerDeleteConsignmentAddress returns true; otherwise it stays in
                            // the list. Every later Delete branch follows this same rule with its
                            // own id.
                            if (item.CAR_Id == 0 || InnerDeleteConsignmentAddress(item.OFF_Id, item.CAR_Id, objTran))
                                delivery.ConsignmentAddresses.Remove(item);
                            break;
                    }
                }
                {
                    // withBlock refers to the same object as delivery, and both names are used
                    // below for it.
                    var withBlock = delivery;
                    // The single | evaluates both operands but gives the same result as ||. The
                    // delivery row is written when it is flagged Save, or when clearValidation is
                    // true even with no other change. Every loop below copies withBlock.DEL_Id
                    // into its child rows after this call, so a DEL_Id set by this save reaches
                    // all of them.
                    if (withBlock.SaveAction == SaveActions.Save | clearValidation)
                        InnerSaveDelivery(delivery, USR_Id, validateNewOrder, externalChangeSource, 
                            clearValidation, out lastDAC_Id, objTran);
                    // come here if we need to update DEL_Id and ADR_DEL_Id ..
                    foreach (Model.Order.Address item in withBlock.Addresses.Where(a => a.ADR_DEL_Id != withBlock.DEL_Id))
                    {
                        // An address saved earlier can still carry an older delivery id. For
                        // example, it may hold ADR_DEL_Id 0 while DEL_Id is 1234 after the
                        // delivery save. Each such address is corrected both in memory and through
                        // SetAddressDelivery.
                        item.ADR_DEL_Id = withBlock.DEL_Id;
                        SetAddressDelivery(item.OFF_Id, item.ADR_Id, item.ADR_DEL_Id, objTran);
                    }
                    // Consignor and consignee get the same correction, but only when they are
                    // non-null and already stored (ADR_Id not 0).
                    foreach (Model.Order.Address item in new Model.Order.Address[] { withBlock.ConsignorAddress, withBlock.ConsigneeAddress }.Where(a => a != null && a.ADR_Id != 0  && a.ADR_DEL_Id != withBlock.DEL_Id))
                    {
                        item.ADR_DEL_Id = withBlock.DEL_Id;
                        SetAddressDelivery(item.OFF_Id, item.ADR_Id, item.ADR_DEL_Id, objTran);
                    }
                    // Every shipment is pointed at this delivery and at its from and to address
                    // ids before any shipment is saved. AddressFrom and AddressTo must both be
                    // non-null.
                    withBlock.Shipments.ForEach(s => { s.SHI_DEL_Id = withBlock.DEL_Id; s.SHI_ADR_Id_From = s.AddressFrom.ADR_Id; s.SHI_ADR_Id_To = s.AddressTo.ADR_Id; });
                    // Shipments are not deleted. Use SHI_Trashed instead
                    foreach (Model.Order.Shipment item in withBlock.Shipments)
                    {
                        // A new shipment left at Nothing is promoted to Save. As a result, every
                        // new shipment is stored and can hand an SHI_Id to the extra resources,
                        // price add services, prices and other rows below.
                        if (item.SHI_Id == 0 && item.SaveAction == SaveActions.Nothing)
                        {
                            item.SaveAction = SaveActions.Save;
                        }
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveShipment(item, EDT_Id, objTran);
                                break;
                            case SaveActions.Delete:
                                // Throwing here aborts the whole save: the catch rolls back every
                                // write made so far and the method returns null.
                                throw new InvalidOperationException("Shipments are not deleted. Set SHI_Trashed=true instead.");
                        }
                    }

                    foreach (Model.Order.ShipmentExtraResource item in withBlock.ShipmentExtraResources.ToList())
                    {
                        // Runs after the shipment loop so Shipment.SHI_Id holds the value left by
                        // the shipment save. Shipment must be non-null.
                        item.SER_SHI_Id = item.Shipment.SHI_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveShipmentExtraResource(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.SER_Id == 0 || InnerDeleteShipmentExtraResource(item.OFF_Id, item.SER_Id, objTran))
                                    withBlock.ShipmentExtraResources.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.Lock item in withBlock.Locks.ToList())
                    {
                        item.LOC_DEL_Id = withBlock.DEL_Id;
                        // Locks need a non-null Address, whose ADR_Id was handled by the address
                        // saves at the start.
                        item.LOC_ADR_Id = item.Address.ADR_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveLock(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.LOC_Id == 0 || InnerDeleteLock(item.OFF_Id, item.LOC_Id, objTran))
                                    withBlock.Locks.Remove(item);
                                break;
                        }
                    }
                    foreach (Model.Order.DeliveryDeliveryOption item in withBlock.DeliveryOptions.ToList())
                    {
                        // Delivery options, capacities, delivery products and loose item balances
                        // all follow the common pattern: copy DEL_Id into the child, then act on
                        // SaveAction.
                        item.DDO_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDeliveryOption(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DDO_Id == 0 || InnerDeleteDeliveryOption(item.OFF_Id, item.DDO_Id, objTran))
                                    withBlock.DeliveryOptions.Remove(item);
                                break;
                        }
                    }
                    foreach (Model.Order.DeliveryCapacity item in withBlock.DeliveryCapacities.ToList())
                    {
                        item.DCA_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDeliveryCapacity(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DCA_Id == 0 || InnerDeleteDeliveryCapacity(item.OFF_Id, item.DCA_Id, objTran))
                                    withBlock.DeliveryCapacities.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.DeliveryDeliveryProduct item in withBlock.DeliveryDeliveryProducts.ToList())
                    {
                        item.DPR_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDeliveryProduct(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DPR_Id == 0 || InnerDeleteDeliveryProduct(item.OFF_Id, item.DPR_Id, objTran))
                                    withBlock.DeliveryDeliveryProducts.Remove(item);
                                break;
                        }
                    }
                    foreach (Model.Order.DeliveryLooseItemBalance item in withBlock.DeliveryLooseItemBalances.ToList())
                    {
                        item.DLB_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                // Loose item balances are saved through InnerSaveDeliveryProduct
                                // but deleted through InnerDeleteDeliveryLooseItemBalance.
                                InnerSaveDeliveryProduct(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DLB_Id == 0 || InnerDeleteDeliveryLooseItemBalance(item.OFF_Id, item.DLB_Id, objTran))
                                    withBlock.DeliveryLooseItemBalances.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.Package item in withBlock.Packages.ToList())
                    {
                        // Packages are saved before the proof of delivery links, damage packages,
                        // dangerous goods packages, goods items and external fields, all of which
                        // copy PAC_Id from them further down.
                        item.PAC_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSavePackage(item, EDT_Id, objTran);
                                break;
                            case SaveActions.Delete:
                                // Once the package row is gone or never existed, the package is
                                // either kept and marked abandoned or removed together with its
                                // dependants.
                                if (item.PAC_Id == 0 || InnerDeletePackage(item.OFF_Id, item.PAC_Id, EDT_Id, objTran))
                                {
                                    // A stored proof of delivery link (PPD_Id not 0) keeps the
                                    // package in Packages with PAC_Abandoned set. In that case
                                    // none of its dependants are removed from memory.
                                    if (delivery.PackageProofOfDeliveries.Any(x => x.Package == item && x.PPD_Id != 0))
                                    {
                                        // Attachments / exists in DB (which holds file names).
                                        // Don't delete attachment file, mark Package as abandoned.
                                        item.PAC_Abandoned = true;
                                    }
                                    else if (delivery.ExternalDataLogs.Any(x => x.EDL_MessageType == "PACKAGE" && x.EDL_PackageId == item.PAC_PackageId))
                                    {
                                        // The package is also kept and marked abandoned when an
                                        // external data log of message type "PACKAGE" refers to
                                        // its PAC_PackageId.
                                        item.PAC_Abandoned = true;
                                    }
                                    else
                                    {
                                        // Otherwise the package and every child object pointing at
                                        // it are dropped from memory. This keeps the later loops
                                        // over package links, damage packages, dangerous goods
                                        // packages, external fields and goods items from reading
                                        // PAC_Id of a deleted package.
                                        withBlock.Packages.Remove(item);
                                        delivery.PackageProofOfDeliveries.RemoveAll(x => x.Package == item);
                                        delivery.DamagePackages.RemoveAll(x => x.Package == item);
                                        delivery.DangerousGoodsPackages.RemoveAll(x => x.Package == item);
                                        delivery.PackageScans.RemoveAll(x => x.Package == item);
                                        delivery.DeliveryExternalFields.RemoveAll(x => x.Package == item);
                                        delivery.GoodsItems.RemoveAll(x => x.Package == item);
                                    }
                                }
                                break;
                        }
                    }

                    foreach (Model.Order.ProofOfDelivery item in withBlock.ProofOfDeliveries.ToList())
                    {
                        item.POD_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                // Proofs of delivery are saved with the user id and the end
                                // address id; EndAddress must be non-null.
                                InnerSaveProofOfDelivery(item, USR_Id, withBlock.EndAddress.ADR_Id, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.POD_Id == 0 || InnerDeletePod(item.OFF_Id, item.POD_Id, objTran))
                                {
                                    withBlock.ProofOfDeliveries.Remove(item);
                                    // Links to a deleted proof of delivery are removed here so the
                                    // link loop below never copies its id.
                                    withBlock.PackageProofOfDeliveries.RemoveAll(x => x.ProofOfDelivery == item);
                                }
                                break;
                        }
                    }
                    foreach (Model.Order.PackageProofOfDelivery item in withBlock.PackageProofOfDeliveries.ToList())
                    {
                        // ProofOfDelivery and Package must both be non-null. Their ids come from
                        // the two loops above, which is why this loop follows them.
                        item.PPD_POD_Id = item.ProofOfDelivery.POD_Id;
                        item.PPD_PAC_Id = item.Package.PAC_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSavePackagePod(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.PPD_Id == 0 || InnerDeletePackagePOD(item.OFF_Id, item.PPD_Id, objTran))
                                    withBlock.PackageProofOfDeliveries.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.Damage item in withBlock.Damages.ToList())
                    {
                        item.DAM_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDamage(item, USR_Id, objTran);
                                // The id of a just-saved damage is pushed into its damage packages
                                // and damage attachments at once. Their own loops below copy the
                                // same id again from item.Damage.
                                foreach (Model.Order.DamagePackage item2 in withBlock.DamagePackages.Where(x => x.Damage == item))
                                    item2.DAP_DAM_Id = item.DAM_Id;
                                foreach (Model.Order.DamageAttachment item2 in withBlock.DamageAttachments.Where(x => x.Damage == item))
                                    item2.DAA_DAM_Id = item.DAM_Id;
                                break;
                            case SaveActions.Delete:
                                if (item.DAM_Id == 0 || InnerDeleteDamage(item.OFF_Id, item.DAM_Id, objTran))
                                {
                                    // A deleted damage takes its damage packages and damage
                                    // attachments out of memory with it, so their loops never read
                                    // its id.
                                    withBlock.Damages.Remove(item);
                                    withBlock.DamagePackages.RemoveAll(x => x.Damage == item);
                                    withBlock.DamageAttachments.RemoveAll(x => x.Damage == item);
                                }
                                break;
                        }
                    }

                    foreach (Model.Order.GoodsItem item in withBlock.GoodsItems.ToList())
                    {
                        // A goods item that was never stored and has no package, neither as an
                        // object nor as an id, is dropped without any database call.
                        if (item.GOI_Id == 0 && item.Package == null && item.GOI_PAC_Id == 0)
                        {
                            withBlock.GoodsItems.Remove(item);
                            continue;
                        }

                        item.GOI_DEL_Id = withBlock.DEL_Id;
                        // When no Package object is attached, any GOI_PAC_Id the item already
                        // holds is kept.
                        if (item.Package != null)
                            item.GOI_PAC_Id = item.Package.PAC_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveGoodsItem(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.GOI_Id == 0 || InnerDeleteGoodsItem(item.OFF_Id, item.GOI_Id, objTran))
                                    withBlock.GoodsItems.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.DamagePackage item in withBlock.DamagePackages.ToList())
                    {
                        // Damage and Package must both be non-null. Packages were saved above and
                        // damages just before this loop.
                        item.DAP_DAM_Id = item.Damage.DAM_Id;
                        item.DAP_PAC_Id = item.Package.PAC_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                this.InnerSaveDamagePackage(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DAP_Id == 0 || this.InnerDeleteDamagePackage(item.OFF_Id, item.DAP_Id, objTran))
                                    withBlock.DamagePackages.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.DangerousGoods item in withBlock.DangerousGoods.ToList())
                    {
                        item.DGO_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDangerousGoods(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DGO_Id == 0 || InnerDeleteDangerousGoods(item.OFF_Id, item.DGO_Id, objTran))
                                {
                                    withBlock.DangerousGoods.Remove(item);
                                    // Removing the dangerous goods packages of a deleted entry
                                    // keeps the next loop from reading DGO_Id of a removed object.
                                    withBlock.DangerousGoodsPackages.RemoveAll(x => x.DangerousGoods == item);
                                }
                                break;
                        }
                    }
                    foreach (Model.Order.DangerousGoodsPackage item in withBlock.DangerousGoodsPackages.ToList())
                    {
                        // DangerousGoods and Package must both be non-null.
                        item.DGP_DGO_Id = item.DangerousGoods.DGO_Id;
                        item.DGP_PAC_Id = item.Package.PAC_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                this.InnerSaveDangerousGoodsPackage(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DGP_Id == 0 || this.InnerDeleteDangerousGoodsPackage(item.OFF_Id, item.DGP_Id, objTran))
                                    withBlock.DangerousGoodsPackages.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.PriceAddService item in withBlock.PriceAddServices.ToList())
                    {
                        item.PAS_DEL_Id = withBlock.DEL_Id;
                        // Without a Shipment object, PAS_SHI_Id keeps its current value.
                        if (item.Shipment != null) 
                            item.PAS_SHI_Id = item.Shipment.SHI_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                this.InnerSavePriceAddService(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.PAS_Id == 0 || InnerDeleteDeliveryAddService(item.OFF_Id, item.PAS_Id, objTran))
                                    withBlock.PriceAddServices.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.PriceExpense item in withBlock.PriceExpenses.ToList())
                    {
                        item.PEX_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                this.InnerSavePriceExpense(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.PEX_Id == 0 || InnerDeleteDeliveryExpense(item.OFF_Id, item.PEX_Id, objTran))
                                    withBlock.PriceExpenses.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.DirectExpense item in withBlock.DirectExpenses.ToList())
                    {
                        item.DEX_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                this.InnerSaveDirectExpense(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DEX_Id == 0 || InnerDeleteDeliveryDirectExpense(item.OFF_Id, item.DEX_Id, objTran))
                                    withBlock.DirectExpenses.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.ContainerItem item in withBlock.ContainerItems.ToList())
                    {
                        item.COI_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                this.InnerSaveContainerItem(item, objTran);
                                break;
                            case SaveActions.Delete:
                                // The container item delete helper also receives DEL_Id, unlike
                                // the other delete helpers in this method.
                                if (item.COI_Id == 0 || InnerDeleteContainerItem(item.OFF_Id, item.COI_Id, withBlock.DEL_Id, objTran))
                                    withBlock.ContainerItems.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.ExternalCreditData item in withBlock.ExternalCreditDatas.ToList())
                    {
                        item.ECD_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveExternalCreditData(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.ECD_Id == 0 || InnerDeleteExternalCreditData(item.OFF_Id, item.ECD_Id, objTran))
                                    withBlock.ExternalCreditDatas.Remove(item);
                                break;
                        }
                    }

                    // Only top-level price items are walked here. Sub items carry the tmpGuid of
                    // their main item in MainPriceItemGuid and are saved from inside the Save
                    // branch once the main item has an id.
                    foreach (Model.Order.PriceItem item in withBlock.PriceItems.Where(p => !p.MainPriceItemGuid.HasValue).ToList())
                    {
                        item.PIT_DEL_Id = withBlock.DEL_Id;
                        if (item.SaveAction != SaveActions.Delete)
                        {
                            if (item.PIT_PIT_Id != 0)
                            {
                                // A sub item already linked by PIT_PIT_Id takes PIT_PCC_Id from
                                // its main item, which must be present in PriceItems. If
                                // FirstOrDefault finds none, reading mainItem throws and the whole
                                // save rolls back. When the value changes, the item is forced to
                                // Save.
                                var mainItem = withBlock.PriceItems.FirstOrDefault(x => x.PIT_Id == item.PIT_PIT_Id);
                                if (item.PIT_PCC_Id_MainItem != mainItem.PIT_PCC_Id)
                                {
                                    item.PIT_PCC_Id_MainItem = mainItem.PIT_PCC_Id;
                                    item.SaveAction = SaveActions.Save;
                                }
                            }

                            // Resource Creditings with empty emp, vhc, sco ids should not be saved
                            if (item.PIT_PIY_Id != (int)PIY_PriceItemType.Cost  &&
                                    (item.ResourceCreditingUnit.RCU_EMP_Id 
                                         + item.ResourceCreditingUnit.RCU_VHC_Id 
                                         + item.ResourceCreditingUnit.RCU_SCO_Id) == 0)
                            {
                                // For any item that is not of the Cost type, the three resource
                                // ids summing to 0 means none is set (for example 0 + 0 + 0). The
                                // item is then unlinked and saved. Its ResourceCreditingUnit,
                                // which must be non-null here, is flagged Delete so the crediting
                                // unit loop below removes it.
                                item.PIT_RCU_Id = 0;
                                item.SaveAction = SaveActions.Save;
                                item.ResourceCreditingUnit.SaveAction = SaveActions.Delete;
                            }
                        }

                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                // Every saved item is stamped with the saving user and its
                                // shipment id, or 0 without a shipment.
                                item.PIT_USR_Id = USR_Id;
                                item.PIT_SHI_Id = item.Shipment?.SHI_Id ?? 0;
                                InnerSavePriceItem(item, EDT_Id, objTran);
                                // Now save sub items with our ID as MainPriceItem..
                                if (item.PIT_Id != 0)
                                {
                                    // Sub items found through tmpGuid get the main item's PIT_Id
                                    // as PIT_PIT_Id and lose MainPriceItemGuid, so later they
                                    // count as top-level items linked by id. If the main item
                                    // still has PIT_Id 0 after its save, its sub items are not
                                    // saved here. Sub items flagged Delete are skipped.
                                    foreach (Model.Order.PriceItem item2 in withBlock.PriceItems.Where(p => p.MainPriceItemGuid == item.tmpGuid && p.SaveAction != SaveActions.Delete).ToList())
                                    {
                                        item2.PIT_DEL_Id = withBlock.DEL_Id;
                                        item2.PIT_PIT_Id = item.PIT_Id;
                                        item2.PIT_USR_Id = USR_Id;
                                        item2.PIT_SHI_Id = item2.Shipment?.SHI_Id ?? 0;
                                        item2.MainPriceItemGuid = null;
                                        InnerSavePriceItem(item2, EDT_Id, objTran);
                                    }
                                }

                                break;
                            case SaveActions.Delete:
                                if (item.PIT_Id == 0 || InnerDeleteDeliveryPriceItem(item.OFF_Id, item.PIT_Id, objTran))
                                {
                                    if (item.PIT_Id == 0)
                                    {
                                        // Only when the main item was never stored are its sub
                                        // items dropped as well. After a database delete, the sub
                                        // items stay in the list.
                                        foreach (Model.Order.PriceItem item2 in withBlock.PriceItems.Where(p => p.MainPriceItemGuid?.Equals(item.tmpGuid) == true).ToList())
                                        {
                                            withBlock.PriceItems.Remove(item2);
                                        }
                                    }
                                    withBlock.PriceItems.Remove(item);
                                }
                                break;
                        }
                    }

                    // ToList takes the snapshot before OrderBy, so removing units from
                    // ResourceCreditingUnits inside the loop is allowed. Units are processed in
                    // ascending RCU_RCT_Id order.
                    foreach (Model.Order.ResourceCreditingUnit item in withBlock.ResourceCreditingUnits.ToList().OrderBy(r => r.RCU_RCT_Id))
                    {
                        item.RCU_DEL_Id = withBlock.DEL_Id;
                        // Each link falls back to 0 when the object is absent. Shipments, add
                        // services, price items and addresses were all handled above, so these ids
                        // reflect those saves.
                        item.RCU_SHI_Id = item.Shipment?.SHI_Id ?? 0;
                        item.RCU_PAS_Id = item.PriceAddService?.PAS_Id ?? 0;
                        item.RCU_PIT_Id = item.PriceItem?.PIT_Id ?? 0;
                        item.RCU_ADR_Id = item.Address?.ADR_Id ?? 0;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveResourceCreditingUnit(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.RCU_Id == 0 || InnerDeleteResourceCreditingUnit(item.OFF_Id, item.RCU_Id, objTran))
                                {
                                    // Resetting RCU_Id to 0 lets the price item pass below see
                                    // that a price item still holding this unit's old id is out of
                                    // date.
                                    item.RCU_Id = 0;
                                    withBlock.ResourceCreditingUnits.Remove(item);
                                }
                                break;
                        }

                        // Preliminary resource prices are rewritten only when three conditions
                        // hold: the unit's saved prices were not loaded, it has a valid price, and
                        // it is not being deleted. The unit's stored prices are deleted first,
                        // then each ResourcePrel price of the unit is inserted. A price that
                        // already has a PRI_Id throws, which rolls back the whole save.
                        if (!item.SavedPricesLoaded && item.RCU_HasValidPrice && item.SaveAction != SaveActions.Delete)
                        {
                            DeleteCreditingUnitPrices(item.OFF_Id, item.RCU_Id, objTran);
                            foreach (Model.Order.Price item2 in delivery.Prices.Where(x => x.ResourceCreditingUnit == item && x.PRI_PTY_Id == (int)PTY_PriceType.ResourcePrel))
                            {
                                if (item2.PRI_Id > 0)
                                    throw new InvalidOperationException("Attempt to re-save existing price object");
                                // Every price foreign key comes from the linked object, or 0 when
                                // absent. Unlike the Price-type saves further down, PRI_RCU_Id is
                                // set here.
                                item2.PRI_DEL_Id = delivery.DEL_Id;
                                item2.PRI_ADR_Id = item2.Address?.ADR_Id ?? 0;
                                item2.PRI_SHI_Id = item2.Shipment?.SHI_Id ?? 0;
                                item2.PRI_PAS_Id = item2.AddService?.PAS_Id ?? 0;
                                item2.PRI_PEX_Id = item2.Expense?.PEX_Id ?? 0;
                                item2.PRI_DEX_Id = item2.DirectExpense?.DEX_Id ?? 0;
                                item2.PRI_PIT_Id = item2.PriceItem?.PIT_Id ?? 0;
                                item2.PRI_DPR_Id = item2.DeliveryProduct?.DPR_Id ?? 0;
                                item2.PRI_RCU_Id = item2.ResourceCreditingUnit?.RCU_Id ?? 0;
                                InnerSavePrice(item2, objTran);
                            }
                        }
                    }

                    // Price items are saved before crediting units because units need PIT_Id, and
                    // units are saved before this pass because items need RCU_Id. This pass closes
                    // that loop by saving again any item whose PIT_RCU_Id differs from its unit's
                    // current id. Example: a new unit saved as RCU_Id 57 while the item holds 0,
                    // so PIT_RCU_Id becomes 57. Likewise, a unit deleted above now has id 0, so an
                    // item still holding its old id is reset to 0.
                    foreach (Model.Order.PriceItem item in withBlock.PriceItems)
                    {
                        // Items whose PIT_DEL_Id is still 0 were not tied to the delivery above
                        // and are skipped.
                        if (item.PIT_DEL_Id == 0)
                        {
                            continue;
                        }
                        if (item.PIT_RCU_Id != (item.ResourceCreditingUnit?.RCU_Id ?? 0))
                        {
                            item.PIT_USR_Id = USR_Id;
                            item.PIT_RCU_Id = item.ResourceCreditingUnit?.RCU_Id ?? 0;
                            item.SaveAction = SaveActions.Save;
                            InnerSavePriceItem(item, EDT_Id, objTran);
                        }
                    }


                    // Address deletes run only after every row that copies an ADR_Id has been
                    // saved with its current links.
                    foreach (Model.Order.Address item in withBlock.Addresses.ToList())
                    {
                        switch (item.SaveAction)
                        {
                            case SaveActions.Delete:
                                if (item.ADR_Id == 0 || InnerDeleteAddress(item.OFF_Id, item.ADR_Id, objTran))
                                    withBlock.Addresses.Remove(item);
                                break;
                        }
                    }
                    foreach (Model.Order.Address item in new Model.Order.Address[] { withBlock.ConsignorAddress, withBlock.ConsigneeAddress })
                    {
                        if (item != null)
                        {
                            switch (item.SaveAction)
                            {
                                case SaveActions.Delete:
                                    // These one are not in the Addresses above
                                    if (item.ADR_Id != 0 && withBlock.DEL_ADR_Id_Consignor != item.ADR_Id && withBlock.DEL_ADR_Id_Consignee != item.ADR_Id)
                                        InnerDeleteAddress(item.OFF_Id, item.ADR_Id, objTran);
                                    break;
                            }
                        }
                    }

                    foreach (var nr in withBlock.NotificationRequests.ToList())
                    {
                        nr.NOR_DEL_Id = withBlock.DEL_Id;
                        switch (nr.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveNotificationRequest(nr, objTran);
                                break;
                            case SaveActions.Delete:
                                if (nr.NOR_Id == 0 || InnerDeleteNotificationRequest(nr.OFF_Id, nr.NOR_Id, objTran))
                                {
                                    // Selections of a deleted request are removed first so the
                                    // selection loop never copies NOR_Id from it.
                                    withBlock.NotificationRequestSelections.RemoveAll(x => x.NotificationRequest == nr);
                                    withBlock.NotificationRequests.Remove(nr);
                                }
                                break;
                        }
                    }

                    foreach (Model.Order.NotificationRequestSelection nrs in withBlock.NotificationRequestSelections.ToList())
                    {
                        // NotificationRequest must be non-null; requests were saved in the loop
                        // above.
                        nrs.NRS_NOR_Id = nrs.NotificationRequest.NOR_Id;
                        switch (nrs.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveNotificationRequestSelection(nrs, objTran);
                                break;
                            case SaveActions.Delete:
                                if (nrs.NRS_Id == 0 || InnerDeleteNotificationRequestSelection(nrs.OFF_Id, nrs.NRS_Id, objTran))
                                    withBlock.NotificationRequestSelections.Remove(nrs);
                                break;
                        }
                    }
                    foreach (Model.Order.DeliveryQuery item in withBlock.DeliveryQueries.ToList())
                    {
                        item.DQU_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDeliveryQuery(item, USR_Id, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DQU_Id == 0 || InnerDeleteDeliveryQuery(item.OFF_Id, item.DQU_Id, objTran))
                                    withBlock.DeliveryQueries.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.QueryReply item in withBlock.QueryReplies.ToList())
                    {
                        // Unlike the other children, a reply keeps any delivery id it already has
                        // and takes this delivery's id only when its own is 0.
                        if (item.QUR_DEL_Id == 0)
                            item.QUR_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveQueryReply(item, USR_Id, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.QUR_Id == 0 || InnerDeleteQueryReply(item.OFF_Id, item.QUR_Id, objTran))
                                    withBlock.QueryReplies.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.DeliveryAttachment item in withBlock.DeliveryAttachments.ToList())
                    {
                        // Attachments also take OFF_Id from the delivery. They are saved before
                        // the proof of delivery and damage attachment links that copy DEA_Id from
                        // them.
                        item.OFF_Id = withBlock.OFF_Id;
                        item.DEA_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveAttachment(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DEA_Id == 0 || InnerDeleteAttachment(item.OFF_Id, item.DEA_Id, objTran))
                                    withBlock.DeliveryAttachments.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.ProofOfDeliveryAttachment item in withBlock.ProofOfDeliveryAttachments.ToList())
                    {
                        // ProofOfDelivery and Attachment must be non-null; both were saved by
                        // earlier loops.
                        item.PDA_POD_Id = item.ProofOfDelivery.POD_Id;
                        item.PDA_DEA_Id = item.Attachment.DEA_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveProofOfDeliveryAttachment(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.PDA_Id == 0 || InnerDeleteProofOfDeliveryAttachment(item.OFF_Id, item.PDA_Id, objTran))
                                    withBlock.ProofOfDeliveryAttachments.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.DamageAttachment item in withBlock.DamageAttachments.ToList())
                    {
                        // Damage and Attachment must both be non-null; both were saved by earlier
                        // loops.
                        item.DAA_DAM_Id = item.Damage.DAM_Id;
                        item.DAA_DEA_Id = item.Attachment.DEA_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDamageAttachment(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DAA_Id == 0 || InnerDeleteDamageAttachment(item.OFF_Id, item.DAA_Id, objTran))
                                    withBlock.DamageAttachments.Remove(item);
                                break;
                        }
                    }

                    foreach (Model.Order.DeliveryMergedExternalId item in withBlock.DeliveryMergedExternalIds.ToList())
                    {
                        item.DEI_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDeliveryMergedExternalId(item, objTran);
                                break;
                            // Delete has no effect for merged external ids: the entry stays in the
                            // list and no row is removed.
                            case SaveActions.Delete:
                                break;
                        }
                    }
                    foreach (Model.Order.DeliveryExternalField item in withBlock.DeliveryExternalFields.ToList())
                    {
                        item.DEF_DEL_Id = withBlock.DEL_Id;
                        // Shipment and package links fall back to 0 when no object is attached.
                        item.DEF_SHI_Id = item.Shipment?.SHI_Id ?? 0;
                        item.DEF_PAC_Id = item.Package?.PAC_Id ?? 0;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveDeliveryExternalField(item, objTran);
                                break;
                            case SaveActions.Delete:
                                if (item.DEF_Id == 0 || InnerDeleteExternalField(item.OFF_Id, item.DEF_Id, objTran))
                                    withBlock.DeliveryExternalFields.Remove(item);
                                break;
                        }
                    }
                    foreach (Model.Order.HomeDeliveryInformation item in withBlock.HomeDeliveryInformations.ToList())
                    {
                        item.HDI_DEL_Id = withBlock.DEL_Id;
                        switch (item.SaveAction)
                        {
                            case SaveActions.Save:
                                InnerSaveHomeDeliveryInformationLogs(item, objTran);
                                break;
                            // As with merged external ids, Delete leaves home delivery information
                            // untouched.
                            case SaveActions.Delete:
                                break;
                        }
                    }
                    // Customs information is optional. When present and flagged Save, it gets the
                    // delivery's OFF_Id and DEL_Id before being saved.
                    if (delivery.DeliveryCustomsInformation != null && delivery.DeliveryCustomsInformation.SaveAction == SaveActions.Save)
                    {
                        delivery.DeliveryCustomsInformation.OFF_Id = delivery.OFF_Id;
                        delivery.DeliveryCustomsInformation.DCI_DEL_Id = delivery.DEL_Id;
                        InnerSaveDeliveryCustomsInformation(delivery.DeliveryCustomsInformation, objTran);
                    }
                }
                // Price rows are written only when the caller asks. Otherwise only the preliminary
                // resource prices handled above are touched.
                if (savePrices)
                {
                    // When the delivery's saved prices were not loaded, all its prices are
                    // archived and every Price-type price is written again. A price that already
                    // has a PRI_Id is accepted only when its PRI_DCO_Id is non-zero, and such a
                    // price is skipped rather than saved.
                    if (delivery.SavedPricesLoaded == false)
                    {
                        // Five zeros follow DEL_Id here; the per-item call below passes pit.PIT_Id
                        // in the fourth of these slots and zeros in the rest.
                        InnerArchivePrices(delivery.OFF_Id, delivery.DEL_Id, 0, 0, 0, 0, 0, objTran);
                        foreach (Model.Order.Price item in delivery.Prices.Where(x => x.PRI_PTY_Id == (int)PTY_PriceType.Price))
                        {
                            if (item.PRI_Id > 0)
                            {
                                if (item.PRI_DCO_Id == 0)
                                    throw new InvalidOperationException("Attempt to re-save existing price object");
                            }
                            else
                            {
                                // Foreign keys come from the linked objects, or 0 when absent.
                                // PRI_RCU_Id is not assigned in this branch.
                                item.PRI_DEL_Id = delivery.DEL_Id;
                                item.PRI_ADR_Id = item.Address?.ADR_Id ?? 0;
                                item.PRI_SHI_Id = item.Shipment?.SHI_Id ?? 0;
                                item.PRI_PAS_Id = item.AddService?.PAS_Id ?? 0;
                                item.PRI_PEX_Id = item.Expense?.PEX_Id ?? 0;
                                item.PRI_DEX_Id = item.DirectExpense?.DEX_Id ?? 0;
                                item.PRI_PIT_Id = item.PriceItem?.PIT_Id ?? 0;
                                item.PRI_DPR_Id = item.DeliveryProduct?.DPR_Id ?? 0;
                                InnerSavePrice(item, objTran);
                            }
                        }
                    }
                    else
                    {
                        // Otherwise only price items whose own saved prices were not loaded are
                        // redone. Each has its prices archived by PIT_Id and its Price-type prices
                        // inserted, and here any price that already has a PRI_Id throws.
                        foreach (Model.Order.PriceItem pit in delivery.PriceItems.Where(x => x.SavedPricesLoaded == false))
                        {
                            InnerArchivePrices(delivery.OFF_Id, delivery.DEL_Id, 0, 0, 0, pit.PIT_Id, 0, objTran);
                            foreach (Model.Order.Price item in delivery.Prices.Where(x => x.PriceItem == pit && x.PRI_PTY_Id == (int)PTY_PriceType.Price))
                            {
                                if (item.PRI_Id > 0)
                                    throw new InvalidOperationException("Attempt to re-save existing price object");
                                item.PRI_DEL_Id = delivery.DEL_Id;
                                item.PRI_ADR_Id = item.Address?.ADR_Id ?? 0;
                                item.PRI_SHI_Id = item.Shipment?.SHI_Id ?? 0;
                                item.PRI_PAS_Id = item.AddService?.PAS_Id ?? 0;
                                item.PRI_PEX_Id = item.Expense?.PEX_Id ?? 0;
                                item.PRI_DEX_Id = item.DirectExpense?.DEX_Id ?? 0;
                                item.PRI_PIT_Id = item.PriceItem?.PIT_Id ?? 0;
                                item.PRI_DPR_Id = item.DeliveryProduct?.DPR_Id ?? 0;
                                InnerSavePrice(item, objTran);
                            }
                        }
                    }
                }

                // The delivery log receives lastDAC_Id, which is 0 when the delivery row was not
                // saved above.
                InnerLogDelivery(delivery.OFF_Id, delivery.DEL_Id, lastDAC_Id, USR_Id, true, false, callingSource, objTran);
                // Runs inside the same transaction, so a failure here also rolls back every save
                // above.
                InnerUpdateInvoiceValidity(delivery.OFF_Id, delivery.DEL_Id, 0, objTran);
                // If clearvalidation, messageType and usrId will be "" and 0, as the message has been sent on the screen.. unfortunately..
                if (!this.UpdateShipmentSyncDel(delivery.OFF_Id, delivery.DEL_Id, clearValidation, reply, EDT_Id, USR_Id, messageType, partnerGuid_EdiImport, objTran))
                    throw new System.Exception("UpdateShipmentSyncDel");
                // Reached only after every step above succeeded. A false result from
                // UpdateShipmentSyncDel throws just before this line and leads to a rollback
                // instead.
                _databaseAccess.CommitTransactionAndCloseConnection(objTran);
            }
            // An unhandled exception was thrown. This object as we know it no longer exists... bad!
            catch (Exception err)
            {
                // Every exception from the try block lands here, including the deliberate
                // InvalidOperationExceptions. The rollback undoes the database writes, but not the
                // in-memory changes: copied ids, removed items and changed flags remain. That is
                // why delivery is set to null, so the caller never receives that object.
                Console.WriteLine("Error saving delivery: "+err.ToString());
                _cyritiaLogger.LogError(err, "");
                _databaseAccess.RollbackTransactionAndCloseConnection(objTran);
                delivery = null;
            }
            // Null after a failure; otherwise the object that was saved.
            return delivery;
        }
    }
}
