/*
 * Copies the state of the Delivery view model and its child view models back into the underlying
 * order model so it can be saved. UpdateModelListsFromViewModels works through the child
 * collections one by one. For each, it passes the view-model list and the matching model
 * collection to _deliveryHelper.UpdateList. Grandchild items such as scans, locks, selections and
 * attachments are gathered from their parents into one list per kind, and child models get their
 * references set to the parent models. It ends by rebuilding _model.Prices from the delivery price
 * and the resource crediting units. PrepareQueryRepliesForSave separately flags query replies
 * whose answer is new and copies them into consignment child orders.
 */
namespace Cyritia.Main.Order.Data;

using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using CreditingCorrection = Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper.CreditingCorrection;

public partial class Delivery : OrderDataItem<Cyritia.Main.Model.Order.Delivery>
{
    /// <summary>
    /// StartAddress, EndAddress and each shipment's AddressFrom and AddressTo are read without null
    /// checks, so they must be set before calling. The optional links use ?. and leave the model
    /// reference null when absent.
    /// </summary>
    internal void UpdateModelListsFromViewModels()
    {
        _model.StartAddress = StartAddress.Model;
        _model.EndAddress = EndAddress.Model;

        _model.ConsignorAddress = ConsignorAddress?.Model;
        _model.ConsigneeAddress = ConsigneeAddress?.Model;
        foreach (Address adr in new Address[] { ConsignorAddress, ConsigneeAddress })
        {
            if (adr is not null)
            {
                // Delete outranks the change flag: an address with both DataChanged and Delete
                // ends with Delete. One with neither ends with Nothing.
                adr.Model.SaveAction = adr.DataChanged ? ModelBase.SaveActions.Save : ModelBase.SaveActions.Nothing;
                adr.Model.SaveAction = adr.Delete ? ModelBase.SaveActions.Delete : adr.Model.SaveAction;
            }
        }

        _model.DeliveryCustomsInformation = CustomsInformation?.Model;
        _deliveryHelper.UpdateList(Shipments, _model.Shipments);

        // Update ShipmentExtraResources, Creditings and CreditingCorrectionDetail 
        List<ShipmentExtraResource> shipmentExtraResources = [];
        List<CreditingCorrection> creditingCorrections = [];

        foreach (Shipment shi in Shipments)
        {
            // Each extra resource is pointed at its shipment's model before all of them are
            // flattened into one list for the delivery-level collection.
            shi.ExtraResources.ToList().ForEach(x => x.Model.Shipment = shi.Model);
            shipmentExtraResources.AddRange(shi.ExtraResources);
            creditingCorrections.AddRange(shi.CreditingCorrections);
            // A shipment marked for deletion that is also flagged SHI_Trashed gets SaveAction Save
            // rather than a delete action.
            if (shi.Delete && shi.SHI_Trashed)
            {
                shi.Model.SaveAction = ModelBase.SaveActions.Save;
            }

            shi.Model.AddressFrom = shi.AddressFrom.Model;
            shi.Model.AddressTo = shi.AddressTo.Model;
        }
        // Additional services without a shipment keep whatever Shipment their model already holds,
        // because the assignment is skipped for them.
        foreach (AddService ads in AddServices)
        {
            if (ads.Shipment is not null)
            {
                ads.Model.Shipment = ads.Shipment.Model;
            }
        }

        _deliveryHelper.UpdateList(shipmentExtraResources, _model.ShipmentExtraResources);
        _deliveryHelper.UpdateList(creditingCorrections, _model.CreditingCorrections);
        // Update Addresses, Locks, Connections
        _deliveryHelper.UpdateList<Model.Order.Address>(Addresses, _model.Addresses);
        // Locks from every address are gathered into one list after each lock is pointed at its
        // address model.
        List<Lock> tmpLock = [];
        foreach (Address adr in Addresses)
        {
            adr.Connections.ToList().ForEach(x =>
            {
                // A connection is reassigned only when its model holds a different address than
                // the current one.
                if (x.Model.Address != adr.Model)
                {
                    x.Model.Address = adr.Model;
                }
            });
            adr.Locks.ToList().ForEach(x => x.Model.Address = adr.Model);
            tmpLock.AddRange(adr.Locks);
        }

        _deliveryHelper.UpdateList(tmpLock, _model.Locks);
        // DeliveryOptions
        _deliveryHelper.UpdateList<Model.Order.DeliveryDeliveryOption>(DeliveryOptions, _model.DeliveryOptions);

        // DeliveryCapacityList
        _deliveryHelper.UpdateList<Model.Order.DeliveryCapacity>(DeliveryCapacities, _model.DeliveryCapacities);

        // DeliveryCorrections
        _deliveryHelper.UpdateList<Model.Order.DeliveryCorrection>(DeliveryCorrections, _model.DeliveryCorrections);
        // Correction crediting units from all delivery corrections are flattened into the single
        // delivery-level collection.
        List<CorrectionCreditingUnit> ccu = [];
        foreach (DeliveryCorrection dec in DeliveryCorrections)
        {
            ccu.AddRange(dec.CorrectionCreditingUnits);
        }
        _deliveryHelper.UpdateList(ccu, _model.CorrectionCreditingUnits);

        // DeliveryProducts
        _deliveryHelper.UpdateList<Model.Order.DeliveryDeliveryProduct>(DeliveryProducts, _model.DeliveryDeliveryProducts);
        _deliveryHelper.UpdateList(DeliveryLooseItemBalances, _model.DeliveryLooseItemBalances);

        // Packages
        _deliveryHelper.UpdateList<Model.Order.Package>(Packages, _model.Packages);
        List<PackageScan> packageScans = [];
        foreach (Package pac in Packages)
        {
            packageScans.AddRange(pac.PackageScans);
        }

        _deliveryHelper.UpdateList(packageScans, _model.PackageScans);
        // After the list update, each scan is linked to a package model through its own Package
        // view model.
        packageScans.ForEach(x => x.Model.Package = x.Package.Model);

        // Proof of Deliveries
        _deliveryHelper.UpdateList<Model.Order.ProofOfDelivery>(PODs, _model.ProofOfDeliveries);
        List<PackagePOD> packagePODs = [];
        List<ProofOfDeliveryAttachment> proofOfDeliveryAttachments = [];

        foreach (POD pod in PODs)
        {
            packagePODs.AddRange(pod.PackagePODs);
            proofOfDeliveryAttachments.AddRange(pod.ProofOfDeliveryAttachments);
        }

        _deliveryHelper.UpdateList(packagePODs, _model.PackageProofOfDeliveries);
        // Each package POD model is linked to both its POD and its package, and neither may be
        // null here.
        packagePODs.ToList().ForEach(x =>
        {
            x.Model.ProofOfDelivery = x.POD.Model;
            x.Model.Package = x.Package.Model;
        });

        _deliveryHelper.UpdateList(proofOfDeliveryAttachments, _model.ProofOfDeliveryAttachments);
        // The attachment comes from the item's own Attachment when set. Otherwise it is looked up
        // in the delivery's Attachments by OFF_Id and PDA_DEA_Id. If neither yields one, the
        // model's Attachment is null.
        proofOfDeliveryAttachments.ToList().ForEach(x => { x.Model.ProofOfDelivery = x.ProofOfDelivery?.Model; x.Model.Attachment = x.Attachment?.Model ?? Attachments[x.OFF_Id, x.PDA_DEA_Id]?.Model; });

        // PriceItems
        _deliveryHelper.UpdateList<Model.Order.PriceAddService>(AddServices, _model.PriceAddServices);
        _deliveryHelper.UpdateList<Model.Order.PriceExpense>(Expenses, _model.PriceExpenses);
        _deliveryHelper.UpdateList<Model.Order.DirectExpense>(DirectExpenses, _model.DirectExpenses);
        _deliveryHelper.UpdateList<Model.Order.PriceItem>(PriceItems, _model.PriceItems);
        // ResourceCreditingUnit is dereferenced without a null check, so every price item needs
        // one. Shipment is optional.
        PriceItems.ToList().ForEach(x =>
        {
            x.Model.ResourceCreditingUnit = x.ResourceCreditingUnit.Model;
            x.Model.Shipment = x.Shipment?.Model;
            x.Model.SavedPricesLoaded = x.Price.SavedPricesLoaded;
        });

        //NotificationRequest
        _deliveryHelper.UpdateList<Model.Order.NotificationRequest>(NotificationRequests, _model.NotificationRequests);
        List<NotificationRequestSelection> notificationRequestSelections = [];
        foreach (NotificationRequest nor in NotificationRequests)
        {
            nor.Selections.ToList().ForEach(x => x.Model.NotificationRequest = nor.Model);
            notificationRequestSelections.AddRange(nor.Selections);
        }

        _deliveryHelper.UpdateList(notificationRequestSelections, _model.NotificationRequestSelections);

        //Damages
        _deliveryHelper.UpdateList<Model.Order.Damage>(Damages, _model.Damages);
        _deliveryHelper.UpdateList<Model.Order.GoodsItem>(GoodsItems, _model.GoodsItems);
        // Goods items without a package end with a null Package on the model.
        GoodsItems.ToList().ForEach(x => x.Model.Package = x.Package?.Model);
        List<DamageAttachment> damageAttachments = [];
        List<DamagePackage> damagePackages = [];
        foreach (Damage dr in Damages)
        {
            damageAttachments.AddRange(dr.DamageAttachments);
            damagePackages.AddRange(dr.DamagePackages);
        }
        _deliveryHelper.UpdateList(damageAttachments, _model.DamageAttachments);
        damageAttachments.ToList().ForEach(x => { x.Model.Damage = x.Damage.Model; x.Model.Attachment = x.Attachment.Model; });

        _deliveryHelper.UpdateList(damagePackages, _model.DamagePackages);
        damagePackages.ToList().ForEach(x => { x.Model.Damage = x.Damage.Model; x.Model.Package = x.Package.Model; });

        _deliveryHelper.UpdateList<Model.Order.HomeDeliveryInformation>(HomeDeliveryInformationLogs, _model.HomeDeliveryInformations);

        // Attachments
        _deliveryHelper.UpdateList<Model.Order.DeliveryAttachment>(Attachments, _model.DeliveryAttachments);

        // Container
        _deliveryHelper.UpdateList<Model.Order.ContainerItem>(Containers, _model.ContainerItems);

        // ResourceCreditingUnits
        _deliveryHelper.UpdateList<Model.Order.ResourceCreditingUnit>(ResourceCreditingUnits, _model.ResourceCreditingUnits);
        // Each crediting unit's optional links are copied across. A missing one sets that model
        // reference to null.
        ResourceCreditingUnits.ToList().ForEach(x =>
        {
            x.Model.Shipment = x.Shipment?.Model;
            x.Model.PriceAddService = x.AddService?.Model;
            x.Model.PriceItem = x.PriceItem?.Model;
            x.Model.Address = x.Address?.Model;
        });

        _deliveryHelper.UpdateList<Model.Order.ExternalCreditData>(ExternalCreditDatas, _model.ExternalCreditDatas);

        _deliveryHelper.UpdateList<Model.Order.DeliveryQuery>(DeliveryQueries, _model.DeliveryQueries);
        _deliveryHelper.UpdateList<Model.Order.QueryReply>(QueryReplies, _model.QueryReplies);
        _deliveryHelper.UpdateList<Model.Order.DangerousGoods>(DangerousGoods, _model.DangerousGoods);
        List<DangerousGoodsPackage> dangerousGoodsPackages = [];
        foreach (DangerousGoods dag in DangerousGoods)
        {
            dangerousGoodsPackages.AddRange(dag.DangerousGoodsPackages);
        }

        _deliveryHelper.UpdateList(dangerousGoodsPackages, _model.DangerousGoodsPackages);
        dangerousGoodsPackages.ToList().ForEach(x => { x.Model.DangerousGoods = x.DangerousGoods.Model; x.Model.Package = x.Package.Model; });

        _deliveryHelper.UpdateList<Model.Order.DeliveryMergedExternalId>(DeliveryMergedExternalIds, _model.DeliveryMergedExternalIds);
        _deliveryHelper.UpdateList<Model.Order.DeliveryExternalField>(DeliveryExternalFields, _model.DeliveryExternalFields);
        DeliveryExternalFields.ToList().ForEach(x => { x.Model.Shipment = x.Shipment?.Model; x.Model.Package = x.Package?.Model; });

        // Prices are rebuilt from scratch on every call: the collection is cleared, then refilled
        // from the delivery price and the crediting units below.
        _model.SavedPricesLoaded = DeliveryPrice.SavedPricesLoaded;
        _model.Prices.Clear();
        foreach (Order.Price.PriceObject pri in DeliveryPrice.GetPrices())
        {
            // Only delivery prices whose PRI_DCO_Id is 0 are added. Any other delivery price is
            // left out of _model.Prices.
            if (pri.PRI_DCO_Id == 0)
            {
                // Unsaved prices (PRI_Id 0) get PRI_PTY_Id 1, and their targets are resolved by
                // comparing each item's tmpGuid string with targetGUID. For example, if targetGUID
                // equals a shipment's tmpGuid, Shipment is set, while the other lookups find no
                // match and set null. Saved prices keep their existing links.
                if (pri.PRI_Id == 0)
                {
                    pri.Model.PRI_PTY_Id = 1;
                    pri.Model.Address = Addresses.FirstOrDefault(x => x.tmpGuid.ToString() == pri.targetGUID)?.Model;
                    pri.Model.Shipment = Shipments.FirstOrDefault(x => x.tmpGuid.ToString() == pri.targetGUID)?.Model;
                    pri.Model.AddService = AddServices.FirstOrDefault(x => x.tmpGuid.ToString() == pri.targetGUID)?.Model;
                    pri.Model.Expense = Expenses.FirstOrDefault(x => x.tmpGuid.ToString() == pri.targetGUID)?.Model;
                    pri.Model.DirectExpense = DirectExpenses.FirstOrDefault(x => x.tmpGuid.ToString() == pri.targetGUID)?.Model;
                    pri.Model.PriceItem = PriceItems.FirstOrDefault(x => x.tmpGuid.ToString() == pri.targetGUID)?.Model;
                    pri.Model.DeliveryProduct = DeliveryProducts.FirstOrDefault(x => x.tmpGuid.ToString() == pri.dprGUID)?.Model;
                }
                _model.Prices.Add(pri.Model);
            }
        }

        // Prices of crediting units with RCU_HasValidPrice are appended with PRI_PTY_Id 4. Their
        // links are copied from the unit instead of being matched by targetGUID; only the product
        // is matched, by dprGUID.
        foreach (ResourceCreditingUnit rce in ResourceCreditingUnits.Where(x => x.RCU_HasValidPrice))
        {
            rce.Model.SavedPricesLoaded = rce.ResourcePrice.SavedPricesLoaded;
            foreach (Order.Price.PriceObject pri in rce.ResourcePrice.Prices)
            {
                pri.Model.PRI_PTY_Id = 4;
                pri.Model.ResourceCreditingUnit = rce.Model;
                pri.Model.Address = rce.Address?.Model;
                pri.Model.Shipment = rce.Shipment?.Model;
                pri.Model.AddService = rce.AddService?.Model;
                pri.Model.PriceItem = rce.PriceItem?.Model;
                pri.Model.DeliveryProduct = DeliveryProducts.FirstOrDefault(x => x.tmpGuid.ToString() == pri.dprGUID)?.Model;
                _model.Prices.Add(pri.Model);
            }
        }
    }

    /// <summary>
    /// For each reply whose model SaveAction is Save, compares it with the latest stored reply to
    /// the same question and flags it when the answer is new or changed. It then copies the reply
    /// into consignment child orders that hold an unsaved reply to that question. The selection is
    /// snapshotted with ToList before the loop.
    /// </summary>
    public void PrepareQueryRepliesForSave()
    {
        foreach (QueryReply qu1 in QueryReplies.Where(q => q.Model.SaveAction == ModelBase.SaveActions.Save).ToList())
        {
            QueryReply qul = null;
            // Finds the stored reply (QUR_Id not 0) to the same question with the latest
            // QUR_CreateDate. On equal dates the first one met is kept. For example, stored
            // replies at T1 < T2 select the T2 one.
            foreach (QueryReply qu2 in qu1.Delivery.QueryReplies)
            {
                if (qu2.QUR_Id != 0 && qu2.QUR_QUE_Id == qu1.QUR_QUE_Id)
                {
                    if (qul is not null && !(qu2.QUR_CreateDate > qul.QUR_CreateDate))
                    {
                        continue;
                    }

                    qul = qu2;
                }
            }

            // PostSaveActionsExpected is set when there is no stored reply or when the string or
            // boolean answer differs. An identical answer leaves the flag as it was.
            if (qul is null || qul.QUR_StringAnswer != qu1.QUR_StringAnswer || qul.QUR_BooleanAnswer != qu1.QUR_BooleanAnswer)
            {
                qu1.PostSaveActionsExpected = true;
            }

            // This reset must follow the lookup above, whose filter skips replies with QUR_Id 0.
            // Resetting earlier would change what that search sees.
            if (qu1.QUR_Id != 0)
            {
                qu1.QUR_OFF_Id_Resource = 0;
                qu1.QUR_EMP_Id = 0;
                qu1.QUR_VHC_Id = 0;
                qu1.QUR_SCO_Id = 0;
                qu1.QUR_Latitude = 0;
                qu1.QUR_Longitude = 0;
                qu1.QUR_USR_Id = 0;
                qu1.QUR_Id = 0;
            }

            // Each child order other than the reply's own delivery receives at most one copy. The
            // first unsaved reply there (QUR_Id 0) to the same question triggers a CopyMode.New
            // copy of qu1 made for that child's delivery. Its model is added to this delivery's
            // Model.QueryReplies, and the break skips later matches in that child.
            foreach (Delivery d in ConsignmentChildOrders)
            {
                if (d.DEL_Id != qu1.QUR_DEL_Id)
                {
                    for (int index = 0; index < d.QueryReplies.Count; index++)
                    {
                        QueryReply qu2 = d.QueryReplies[index];
                        if (qu1.QUR_QUE_Id == qu2.QUR_QUE_Id && qu2.QUR_Id == 0)
                        {
                            qu2 = qu1.Copy(qu2.Delivery, CopyMode.New);
                            // The copy's QUR_DEL_Id is taken from the delivery it was made for.
                            qu2.QUR_DEL_Id = qu2.Delivery.DEL_Id;
                            Model.QueryReplies.Add(qu2.Model);
                            break;
                        }
                    }
                }
            }
        }
    }
}
