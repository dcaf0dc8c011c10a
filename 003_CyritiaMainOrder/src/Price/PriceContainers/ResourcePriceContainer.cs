/*
 * Holds the purchase prices of one resource crediting unit and saves them along a separate path.
 * The base hooks for prepare, archive and load all throw here; instead SavePrices is overridden to
 * stamp each price object with the unit's keys and hand all their models to
 * SaveCreditingUnitPrices in a single call. ResourceCreditingUnit must be set with a nonzero
 * OFF_Id before saving, or nothing is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using ResourceCreditingUnit = Cyritia.Main.Order.Data.ResourceCreditingUnit;

namespace Cyritia.Main.Order.Price.PriceContainers;

public class ResourcePriceContainer : AbstractPriceContainer
{
    private ResourceCreditingUnit _resourceCreditingUnit;
    public ResourceCreditingUnit ResourceCreditingUnit
    {
        get => _resourceCreditingUnit;
        set
        {
            _resourceCreditingUnit = value;
        }
    }

    protected override (int, int, int, int, int, int, int) GetArchivePricesParameters()
    {
        // Invalid for this price container
        // Save and archive will be handled in a common transaction 
        throw new InvalidOperationException("Do not call ArchivePrices for ResorucePriceContainer - save and archive are handled in a common transaction from SavePrices.");
    }
    protected override List<Model.Order.Price> GetPricesFromDatabase()
    {
        // Invalid for this price container
        throw new InvalidOperationException("Attempt to use GetPricesFromDatabase in ResourcePriceContainer");
    }

    protected override void PrepareForSave()
    {
        // Invalid for this price container
        // Save and archive will be handled in a common transaction 
        throw new InvalidOperationException("Do not call PrepareForSave for ResorucePriceContainer - save and archive are handled in a common transaction from SavePrices.");
    }
    [MethodAccess(ACL_AccessLevel.Delete)]
    public override bool SavePrices(int OFF_Id, int DEL_Id)
    {
        // ResourcePriceContainer needs much difference setup since there is a lot more data required 
        if (_resourceCreditingUnit == null || _resourceCreditingUnit.OFF_Id == 0)
        {
            // Returns false without touching any price object when no unit is assigned or its
            // OFF_Id is 0.
            return false;
        }

        // OFF_Id and PRI_DEL_Id always come from the unit, even if the OFF_Id argument differs.
        foreach (PriceObject po in _priceObjects)
        {
            po.OFF_Id = ResourceCreditingUnit.OFF_Id;
            po.PRI_DEL_Id = ResourceCreditingUnit.RCU_DEL_Id;
            // A zero key on the unit keeps the price object's current value; for example
            // RCU_SHI_Id 0 with PRI_SHI_Id 7 leaves 7, while RCU_SHI_Id 4 overwrites it with 4.
            // The next three lines follow the same rule.
            po.PRI_SHI_Id = ResourceCreditingUnit.RCU_SHI_Id != 0 ? ResourceCreditingUnit.RCU_SHI_Id : po.PRI_SHI_Id;
            po.PRI_PAS_Id = ResourceCreditingUnit.RCU_PAS_Id != 0 ? ResourceCreditingUnit.RCU_PAS_Id : po.PRI_PAS_Id;
            po.PRI_PIT_Id = ResourceCreditingUnit.RCU_PIT_Id != 0 ? ResourceCreditingUnit.RCU_PIT_Id : po.PRI_PIT_Id;
            po.PRI_ADR_Id = ResourceCreditingUnit.RCU_ADR_Id != 0 ? ResourceCreditingUnit.RCU_ADR_Id : po.PRI_ADR_Id;
            po.PRI_RCU_Id = ResourceCreditingUnit.RCU_Id;
            // Every price saved through this container is forced to the Purchase type, whatever
            // type it had before.
            po.PRI_PTY_Id = PTY_PriceType.Purchase;
        }

        // The OFF_Id argument and the unit's RCU_Id go to the save call together with the
        // underlying models of all price objects, and its result is returned as is.
        return _orderDataStructureDataSource.SaveCreditingUnitPrices(OFF_Id, ResourceCreditingUnit.RCU_Id, _priceObjects.Select(x => x.Model).ToList());
    }

    public ResourcePriceContainer(
        ICyritiaLogger cyritiaLogger,
        IOrderDataStructure orderDataStructureDataSource,
        IPriceObjectFactory pricePriceObjectFactory)
        : base(pricePriceObjectFactory, orderDataStructureDataSource, cyritiaLogger)
    {
    }
}
