using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using NodaTime;
using System;
using System.Collections.Generic;
using Address = Cyritia.Main.Order.Data.Address;
using PriceItem = Cyritia.Main.Order.Data.PriceItem;

namespace Cyritia.Main.Order.Price.PriceMode;

/// <summary>
/// Prices an order part by the generic price list of a calculation: the calculation's price
/// conditions say which keys (zones, hub, vehicle type, material site, product, two unit
/// quantities) the lookup takes; every other key is left out of the lookup.
/// </summary>
public class Generic : AbstractPriceMode
{
    private readonly IPriceObjectFactory _priceObjectFactory;
    private readonly IPriceUtilHelper _priceUtilHelper;
    private readonly PPT_PricePriceType _ppt;

    /// <summary>
    /// The rows priced by the last CalculatePrices, at most one.
    /// </summary>
    public List<PriceObject> PriceObjects { get; } = new List<PriceObject>();

    public Generic(IPriceUtilFactory priceUtilFactory, IPrice priceDataSource, IPriceObjectFactory priceObjectFactory, ICyritiaLogger cyritiaLogger, IPriceUtilHelper priceUtilHelper, IPriceListHelperTools priceListHelperTools, ICache cache, PPT_PricePriceType ppt)
        : base(priceUtilFactory, priceDataSource)
    {
        _priceObjectFactory = priceObjectFactory;
        _priceUtilHelper = priceUtilHelper;
        _ppt = ppt;
    }

    public bool CalculatePrices(PriceCollectionCalculation pcc, Delivery del, decimal totalPrice, decimal totalResourceValue)
    {
        return Calculate(pcc, del.OFF_Id, del.DEL_OrderDate, () => _priceUtil.GetPZO_Ids(del, pcc.PCC_PZC_Id), () => 0, 0, del.DEL_PVT_Id, del.DEL_MAS_Id, 0,
            pc => _priceUtilHelper.GetUnitQuantity(pc.PCU_Id, pc.UnitDefaultQuantity, del, 0, pcc.PCC_WCA_Id, 0));
    }

    public bool CalculatePrices(PriceCollectionCalculation pcc, Shipment shi, decimal totalPrice, decimal totalResourceValue)
    {
        return Calculate(pcc, shi.OFF_Id, shi.SHI_ShipmentDate ?? shi.Delivery.DEL_OrderDate, () => _priceUtil.GetPZO_Ids(shi, pcc.PCC_PZC_Id), () => 0, 0, shi.Delivery.DEL_PVT_Id, shi.Delivery.DEL_MAS_Id, 0,
            pc => _priceUtilHelper.GetUnitQuantity(pc.PCU_Id, pc.UnitDefaultQuantity, shi, pcc));
    }

    public bool CalculatePrices(PriceCollectionCalculation pcc, Address adr, decimal totalPrice, decimal totalResourceValue)
    {
        // An address has one zone and one hub: the address keys, not the from/to keys.
        return Calculate(pcc, adr.OFF_Id, adr.Delivery.DEL_OrderDate, () => new int[2], () => _priceUtil.GetPZO_Id(adr, pcc.PCC_PZC_Id), adr.ADR_HUB_Id, adr.Delivery.DEL_PVT_Id, adr.Delivery.DEL_MAS_Id, 0,
            pc => _priceUtilHelper.GetUnitQuantity(pc.PCU_Id, pc.UnitDefaultQuantity, adr, pcc));
    }

    /// <summary>
    /// A new automatic item takes its unit quantities from the order; an existing item is priced
    /// by the quantities it holds.
    /// </summary>
    public bool CalculatePrices(PriceCollectionCalculation pcc, PriceItem pit, decimal totalPrice, bool newAutoItem, decimal totalResourceValue)
    {
        Delivery del = pit.Delivery;
        return Calculate(pcc, pit.OFF_Id, del.DEL_OrderDate, () => pit.Shipment != null ? _priceUtil.GetPZO_Ids(pit.Shipment, pcc.PCC_PZC_Id) : _priceUtil.GetPZO_Ids(del, pcc.PCC_PZC_Id), () => 0, 0, del.DEL_PVT_Id, pit.PIT_MAS_Id, pit.PIT_PRO_Id,
            pc => newAutoItem ? _priceUtilHelper.GetUnitQuantity(pc.PCU_Id, pc.UnitDefaultQuantity, del, 0, pcc.PCC_WCA_Id, pit.PIT_PRO_Id)
                : IsUnit2(pc) ? pit.PIT_Unit2Quantity : pit.PIT_Unit1Quantity);
    }

    private static bool IsUnit1(PriceCondition pc) => pc.GPC_Id == GPC_GenericPriceCondition.Unit1 || pc.GPC_Id == GPC_GenericPriceCondition.PriceCondition_Unit1;

    private static bool IsUnit2(PriceCondition pc) => pc.GPC_Id == GPC_GenericPriceCondition.Unit2 || pc.GPC_Id == GPC_GenericPriceCondition.PriceCondition_Unit2;

    /// <summary>
    /// Looks up the first generic price row for the keys the conditions name. A scale row is a
    /// price per unit of the first unit quantity; the row's limits apply first, then the
    /// calculation's. No row, or no price after the limits, prices nothing.
    /// </summary>
    private bool Calculate(PriceCollectionCalculation pcc, int OFF_Id, LocalDate date, Func<int[]> zones, Func<int> addressZone, int HUB_Id_Address, int PVT_Id, int MAS_Id, int PRO_Id, Func<PriceCondition, decimal?> unitQuantity)
    {
        int? PZO_Id_From = null, PZO_Id_To = null, PZO_Id_Address = null, HUB_Id = null, PVT = null, MAS = null, PRO = null;
        decimal? quantity1 = null, quantity2 = null;
        foreach (PriceCondition pc in pcc.PriceConditions)
        {
            if (IsUnit1(pc))
                quantity1 = unitQuantity(pc);
            else if (IsUnit2(pc))
                quantity2 = unitQuantity(pc);
            else if (pc.GPC_Id == GPC_GenericPriceCondition.ZoneFrom)
                PZO_Id_From = zones()[0];
            else if (pc.GPC_Id == GPC_GenericPriceCondition.ZoneTo)
                PZO_Id_To = zones()[1];
            else if (pc.GPC_Id == GPC_GenericPriceCondition.ZoneAddress)
                PZO_Id_Address = addressZone();
            else if (pc.GPC_Id == GPC_GenericPriceCondition.HubAddress)
                HUB_Id = HUB_Id_Address;
            else if (pc.GPC_Id == GPC_GenericPriceCondition.VehicleType)
                PVT = PVT_Id;
            else if (pc.GPC_Id == GPC_GenericPriceCondition.MaterialSite)
                MAS = MAS_Id;
            else if (pc.GPC_Id == GPC_GenericPriceCondition.Product)
                PRO = PRO_Id;
        }

        var ds = _priceDataSource.GetGenericPrice(OFF_Id, pcc.PCC_Id, date, PZO_Id_From, PZO_Id_To, PZO_Id_Address, null, null, HUB_Id, PVT, MAS, null, null, null, null, PRO, null, quantity1, quantity2, false, false);
        if (Util.DataSetEmpty(ds))
        {
            return false;
        }
        var row = new Cyritia.Main.Model.PriceGenericPrice();
        row.Load(ds.Tables[0].Rows[0]);

        decimal? price = row.PGP_Price;
        decimal? resourceValue = row.PGP_ResourceValue;
        if (row.PGP_Scale)
        {
            price *= quantity1;
            resourceValue *= quantity1;
        }
        price = CheckMinAndMaxPrice(pcc, Limit(price, row.PGP_MinimumPrice, row.PGP_MaximumPrice));
        resourceValue = Limit(resourceValue, row.PGP_MinimumResourceValue, row.PGP_MaximumResourceValue);
        if (!price.HasValue)
        {
            return false;
        }

        PriceObject p = _priceObjectFactory.Create();
        p.ApplyPriceCollectionCalculationInformation(pcc);
        p.PRI_PPT_Id = _ppt;
        p.PRI_Price_Pricelist = price.Value;
        p.PRI_UnitName = pcc.UnitName1;
        p.PRI_UnitQuantity = quantity1;
        if (row.PGP_Scale)
        {
            p.PRI_UnitPrice_Pricelist = row.PGP_Price;
            p.PRI_UnitPriceResource_Pricelist = row.PGP_ResourceValue;
        }
        if (resourceValue.HasValue)
        {
            p.PRI_ResourceValue_Pricelist = resourceValue.Value;
        }
        PriceObjects.Add(p);
        return true;
    }

    /// <summary>
    /// A null limit never clamps, and a null value stays null.
    /// </summary>
    private static decimal? Limit(decimal? value, decimal? minimum, decimal? maximum)
    {
        if (value > maximum)
        {
            return maximum;
        }
        if (value < minimum)
        {
            return minimum;
        }
        return value;
    }
}
