/*
 * Builds new consignment deliveries from an existing shipment and refreshes consignments that are
 * already saved. The short CreateConsignment overload takes the resource ids from the template
 * shipment and passes them to the long overload. The long overload copies the shipment's delivery
 * in consignment mode and looks up the consignment type in the cache, falling back to the office
 * default. It then overrides the customer, resource, route, dates, credit and invoicing flags and
 * adds one package. RefreshConsignmentData loads a saved consignment and runs its timer tasks,
 * then either saves it and updates linked shipments or trashes it. The factories and the shipment
 * action are resolved only on first use.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.Action;
using System;

namespace Cyritia.Main.Order.Data;

public class ConsignmentHelper : IConsignmentHelper
{
    protected readonly Lazy<IDeliveryFactory> _dataOrderDeliveryFactory;
    protected readonly Lazy<IPackageFactory> _dataOrderPackageFactory;
    protected readonly Lazy<IShipmentAction> _shipmentAction;
    protected readonly ICache _cache;
    protected readonly IGlobalData _globalData;

    public ConsignmentHelper(Lazy<IDeliveryFactory> dataOrderDeliveryFactory, Lazy<IPackageFactory> dataOrderPackageFactory, Lazy<IShipmentAction> shipmentAction, ICache cache, IGlobalData globalData)
    {
        _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
        _dataOrderPackageFactory = dataOrderPackageFactory;
        _shipmentAction = shipmentAction;
        _cache = cache;
        _globalData = globalData;
    }

    public Delivery CreateConsignment(Shipment templateShipment, int CNT_Id, bool? creditConsignment = null, bool? invoiceConsignment = null, Shipment baseShipment = null)
    {
        return this.CreateConsignment(templateShipment, CNT_Id, creditConsignment, invoiceConsignment, templateShipment.SHI_OFF_Id_Resource, templateShipment.SHI_EMP_Id, templateShipment.SHI_VHC_Id, templateShipment.SHI_SCO_Id, templateShipment.SHI_WSE_Id, templateShipment.SHI_STS_Id, baseShipment);
    }

    public Delivery CreateConsignment(Shipment templateShipment, int CNT_Id, bool? creditConsignment, bool? invoiceConsignment, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int WSE_Id, int STS_Id, Shipment baseShipment)
    {
        // Keep the original template consignments order date
        var keepOrderDateWhenCopyOrder = templateShipment.Delivery.Settings.KeepOrderDateWhenCopyOrder;
        // This flag is forced on only around the Copy call below and is put back right after it,
        // so the caller's own setting is unchanged afterwards.
        templateShipment.Delivery.Settings.KeepOrderDateWhenCopyOrder = true;

        // If no type matches CNT_Id for the shipment's office, the office default or first type is
        // used. The code reads the result below without a null check.
        var consignmentTemplate = _cache.ConsignmentTypes.GetSingle(templateShipment.OFF_Id, CNT_Id, true);
        if (consignmentTemplate is null)
        {
            consignmentTemplate = _cache.ConsignmentTypes.GetDefaultOrFirst(templateShipment.OFF_Id);
        }

        // When the type has no template delivery (0), the template shipment itself is passed to
        // Copy as the source. Otherwise null is passed together with the template delivery id.
        var consignmenDeliveryTemplateShipment = consignmentTemplate.CNT_DEL_Id_Template == 0 ? templateShipment : null;
        Delivery templateDelivery = templateShipment.Delivery.Copy(CopyMode.Consignment, consignmenDeliveryTemplateShipment, null, consignmentTemplate.CNT_DEL_Id_Template);
        templateDelivery.DEL_DCT_Id = DCT_DeliveryCreateType.ConsignmentCreated;

        // Restore the original template consignments order date
        templateShipment.Delivery.Settings.KeepOrderDateWhenCopyOrder = keepOrderDateWhenCopyOrder;

        // Index 0 of the copy is treated as the consignment's shipment and takes the source
        // shipment's route.
        Shipment templateShipmentOfCopyOrder = templateDelivery.Shipments[0];
        templateShipmentOfCopyOrder.SetRoute(templateShipment.SHI_ROU_OFF_Id, templateShipment.SHI_ROU_Id);

        templateDelivery.StartAddress.ADR_ManualEdit = true;
        templateDelivery.Settings.ApplyActions = true;

        // A nonzero dispatching customer on the type replaces the delivery's customer. DEL_CPR_Id
        // is cleared only when the customer actually changes, so a matching customer keeps its
        // value.
        if (consignmentTemplate.CNT_CUS_Id_DispatchingConsignment != 0)
        {
            if (templateDelivery.DEL_CUS_Id != consignmentTemplate.CNT_CUS_Id_DispatchingConsignment)
            {
                templateDelivery.DEL_CUS_Id = consignmentTemplate.CNT_CUS_Id_DispatchingConsignment;
                templateDelivery.DEL_CPR_Id = 0;
            }
        }

        //Force resource units, used when copying agreement templates
        templateShipmentOfCopyOrder.UpdateResourceCreditingUnits(true);
        // The argument resource ids are applied only when the copy still has no resource after the
        // forced unit update. With the short overload these are the template shipment's own ids.
        if (templateShipmentOfCopyOrder.Resource is null)
        {
            templateShipmentOfCopyOrder.SetResource(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, WSE_Id, Shipment.UpdateAddServiceResourceModes.NotAtAll);
        }

        templateShipmentOfCopyOrder.SHI_REG_Id = templateShipment.SHI_REG_Id;  // Copy customer list resource dispatch group

        // Inherited resource group. An order has a resource group at the shipment level her used for the linked consignment. (Copied in the template shipments above.)
        if (templateDelivery.DEL_REG_Id == 0)
        {
            templateDelivery.DEL_REG_Id = templateShipment.Delivery.DEL_REG_Id;
        }

        templateDelivery.EarliestPickupTime = templateShipment.EarliestPickupTime;

        // SHI_ADR_Id_AdditionalSender_ManualOverrule not copyed
        templateDelivery.LatestDeliveryTime = templateShipment.LatestDeliveryTime;

        // With a base shipment, the order date is its shipment date, or its delivery's order date
        // when that is null, and its latest delivery date is copied. Without one, the order date
        // is today's local date. Either way the sender reference date then follows the order date.
        if (baseShipment != null)
        {
            templateDelivery.DEL_OrderDate = baseShipment.SHI_ShipmentDate ?? baseShipment.Delivery.DEL_OrderDate;
            templateDelivery.LatestDeliveryDate = baseShipment.LatestDeliveryDate;
        }
        else
        {
            templateDelivery.DEL_OrderDate = Time.TodayLocalDate;
        }
        templateDelivery.DEL_SenderReferenceDate = templateDelivery.DEL_OrderDate;

        templateDelivery.DEL_CNT_Id = CNT_Id;
        templateDelivery.SetConsignmentFreightBillNumber(); // Generate new freight bill number

        // Example: the delivery is true and the target is true, so it is flipped to false here and
        // set back to true on the next line. The value ends up the same, but a change is raised.
        // When the two differ, the next line changes the value directly.
        if (templateDelivery.DEL_CreditConsignment == (creditConsignment ?? consignmentTemplate.CNT_Credit))
        {  // If template setting is overridden by transaction define
            templateDelivery.DEL_CreditConsignment = !templateDelivery.DEL_CreditConsignment; // Triggers events so UI is updated
        }

        templateDelivery.DEL_CreditConsignment = creditConsignment ?? consignmentTemplate.CNT_Credit;
        // An explicit invoiceConsignment wins: true gives NotToBeInvoiced false. When it is null,
        // the type's CNT_Invoice decides, inverted the same way.
        templateDelivery.DEL_NotToBeInvoiced = invoiceConsignment is not null ? !invoiceConsignment.GetValueOrDefault() : !consignmentTemplate.CNT_Invoice;

        // Original values are recorded after all the overrides above but before the package below
        // is added.
        templateDelivery.SetOriginalValues();

        var package = _dataOrderPackageFactory.Value.Create(templateDelivery);
        package.OFF_Id = templateDelivery.OFF_Id;
        // The package id comes from the type's package setting when it is nonzero. Otherwise it
        // equals the freight bill number generated above.
        if (consignmentTemplate.CNT_PCA_Id_PackageId != 0)
        {
            package.SetNewPackageId(consignmentTemplate.CNT_PCA_Id_PackageId);
        }
        else
        {
            package.PAC_PackageId = templateDelivery.DEL_FreightBill;
        }
        templateDelivery.Packages.Add(package, false);

        return templateDelivery;
    }

    public void RefreshConsignmentData(int OFF_Id, int DEL_Id, int USR_Id, int[] newConsignedShipments = null)
    {
        // The using declaration disposes the loaded consignment when the method returns, in both
        // the save and trash paths.
        using var consignment = _dataOrderDeliveryFactory.Value.Create();
        consignment.Load(OFF_Id, DEL_Id);
        consignment.PerformWorkerTimerTasks(USR_Id: USR_Id, consignmentData: true);

        // A consignment flagged to be trashed on save is trashed instead, and none of the shipment
        // updates run.
        if (!consignment.TrashEmptyConsignmentOnSave)
        {
            consignment.Save(USR_Id);

            // Update the linekd consignment list in consigned shipments.
            if (newConsignedShipments != null)
            {
                // Update the changed consignment list in consigned shipments. The only purpose is for the orderstatus icons.
                foreach (int SHI_Id in newConsignedShipments)
                {
                    _shipmentAction.Value.UpdateConsignedShipmentBasedOnConsignment(OFF_Id, SHI_Id, USR_Id);
                }
            }
            // The parent update passes _globalData.USR_Id, not the USR_Id argument used for the
            // save and the shipment updates.
            _shipmentAction.Value.UpdateConsignmentParent(OFF_Id, DEL_Id, 0, 0, _globalData.USR_Id);
        }
        else
        {
            consignment.Trash(USR_Id, 0, 0, false);
        }
    }
}
