/*
 * Decides whether dispatch rows pass the user's current filter: shipments, consignments, internet
 * orders, free-text messages and shipment changes. Each category has an All flag and an id set,
 * and a false flag means the row's id must be in the set. Each MatchesFilter overload checks its
 * rules in turn and returns false at the first one that fails. The dispatch view model's settings
 * switch the region and trail fallbacks on or off. The cache supplies the office, vehicle and
 * employee records used in the lookups.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Filter;

public class FilterSettings
{
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly ICache _cache;

    /// <summary>
    /// When a flag is true its category is unfiltered and the matching set is never read; when it
    /// is false, that set must be non-null or the Contains call throws.
    /// </summary>
    public bool AllVHTs;
    public bool AllPVTs;
    public bool AllPSTs;
    public bool AllREGs_Vehicle;
    public bool AllREGs_Driver;
    public bool AllREGs_Shipment;
    public bool AllTRAs_Shipment;
    public bool AllHubsFrom;
    public bool AllHubsTo;

    public HashSet<int> VHTs;
    public HashSet<int> PVTs;
    public HashSet<int> PSTs;
    public HashSet<int> REGs_Vehicle;
    public HashSet<int> REGs_Driver;
    public HashSet<int> REGs_Shipment;
    public HashSet<int> TRAs_Shipment;
    public HashSet<int> HUBsFrom;
    public HashSet<int> HUBsTo;
    
    /// <summary>
    /// Office the filter runs for; internet-order matching looks this id up in the cache.
    /// </summary>
    public int OFF_Id { get; set; }
    /// <summary>
    /// Zero turns the pickup-time limit off; any other value rejects rows whose pickup is more
    /// minutes away.
    /// </summary>
    public int TimeSpanInMinutes;
    
    private readonly DispatchViewModel _dispatchViewModel;
    
    public FilterSettings(ICyritiaLogger cyritiaLogger,ICache cache,DispatchViewModel dispatchViewModel){
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
        _dispatchViewModel = dispatchViewModel;
    }

    /// <summary>
    /// A missing view model or dispatch setting yields false, so only the shipment's own region is
    /// checked.
    /// </summary>
    protected virtual bool SWG_FallbackToDeliveryRegionInFilter => _dispatchViewModel?.DispatchSetting?.SWG_FallbackToDeliveryRegionInFilter ?? false;
    
    protected virtual bool SWG_FallbackToDeliveryTrailInFilter => _dispatchViewModel?.DispatchSetting?.SWG_FallbackToDeliveryTrailInFilter ?? false;

    public bool MatchesFilter(DatabaseData.ShipmentViewModel shi)
    {
        if(!AllPSTs && !PSTs.Contains(shi.Delivery.DEL_PST_Id))
            return false;
        if(!AllPVTs && !PVTs.Contains(shi.Delivery.DEL_PVT_Id))
            return false;

        var matchHubFrom = true;
        var matchHubTo = true;
        
        // The hub rule is an OR: with HUBsFrom {3} and HUBsTo {7}, a shipment from hub 3 to hub 5
        // still passes; only failing both sides rejects it.
        if(!AllHubsFrom)        
            matchHubFrom = HUBsFrom.Contains(shi.AddressFrom.ADR_HUB_Id);
        if(!AllHubsTo)
            matchHubTo = HUBsTo.Contains(shi.AddressTo.ADR_HUB_Id);
        
        if( !matchHubFrom && !matchHubTo)
            return false;
        
        if(!AllREGs_Shipment)
        {
            if (SWG_FallbackToDeliveryRegionInFilter)
            {
                var region = shi.SHI_REG_Id;
                
                // A zero region on the shipment falls back to the delivery's: with SHI_REG_Id 0,
                // DEL_REG_Id 4 and REGs_Shipment {4} the shipment passes, while without the
                // fallback 0 is checked and fails.
                if(region == 0)
                    region = shi.Delivery.DEL_REG_Id;
                
                if(!REGs_Shipment.Contains(region))
                    return false;
            }
            else
            {
                if(!REGs_Shipment.Contains(shi.SHI_REG_Id))
                    return false;
            }
        }
        
        if(!AllTRAs_Shipment)
        {
            if (SWG_FallbackToDeliveryTrailInFilter)
            {   
                var trailer = shi.SHI_TRA_Id;
                
                // Same fallback as for regions, applied to the trail id.
                if(trailer == 0)
                    trailer = shi.Delivery.DEL_TRA_Id;
                
                if(!TRAs_Shipment.Contains(trailer))
                    return false;
            }
            else
            {
                if(!TRAs_Shipment.Contains(shi.SHI_TRA_Id))
                    return false;
            }
        }
        
        // With TimeSpanInMinutes 60, a pickup in 90 minutes is rejected and one in 45 passes;
        // negative values, for pickups already past, also pass.
        if(TimeSpanInMinutes != 0)
            if(shi.MinutesUntilPickupTime > TimeSpanInMinutes)
                return false;

        return true;
    }
    
    public bool MatchesFilter(ConsignmentsView.ConsignmentRowViewModel consignment)
    {

        if(!AllPSTs && !PSTs.Contains(consignment.Delivery.DEL_PST_Id))
            return false;
        if(!AllPVTs && !PVTs.Contains(consignment.Delivery.DEL_PVT_Id))
            return false;

        // The vehicle comes from the first shipment; a null vehicle fails only when the vehicle
        // region or type filter is active.
        var vehicle = consignment.Delivery.FirstShipment.Vehicle;

        if(!AllREGs_Vehicle)
        {
            if(vehicle == null || !REGs_Vehicle.Contains(vehicle.VHC_REG_Id))
                return false;
        }
        
        if(!AllVHTs)
        {
            if(vehicle == null || !VHTs.Contains(vehicle.VHC_VHT_Id))
                return false;
        }
            
        var matchHubFrom = true;
        var matchHubTo = true;
        
        if(!AllHubsFrom)        
            matchHubFrom = HUBsFrom.Contains(consignment.Delivery.StartAddress.ADR_HUB_Id);
        if(!AllHubsTo)
            matchHubTo = HUBsTo.Contains(consignment.Delivery.EndAddress.ADR_HUB_Id);
        
        if( !matchHubFrom && !matchHubTo)
            return false;
        
        // Consignments are checked on the delivery's region and trail directly, with no fallback
        // setting.
        if(!AllREGs_Shipment)
        {
            if(!REGs_Shipment.Contains(consignment.Delivery.DEL_REG_Id))
                return false;
        }
        
        if(!AllTRAs_Shipment)
        {
            if(!TRAs_Shipment.Contains(consignment.Delivery.DEL_TRA_Id))
                return false;
        }
        
        if(TimeSpanInMinutes != 0)
            if(consignment.Delivery.FirstShipment.MinutesUntilPickupTime > TimeSpanInMinutes)
                return false;

        return true;
    }
    
    public bool MatchesFilter(InternetOrderViewModel ior)
    {
        if(!AllREGs_Shipment && !REGs_Shipment.Contains(ior.DEL_REG_Id))        
            return false;
        
        // When the office has OFF_ShowCurrentOfficeInternetOrdersOnly set, only orders from this
        // OFF_Id pass; otherwise every order that met the region rule passes.
        return !_cache.Offices.GetSingle(OFF_Id).OFF_ShowCurrentOfficeInternetOrdersOnly || ior.OFF_Id == OFF_Id;
    }
    
    public bool MatchesFilter(DatabaseData.FreeTextMessageViewModel ftm)
    {
        try
        {
            // Messages without an office are rejected before any cache lookup.
            if(ftm.OFF_Id == 0)
                return false;
            
            var mrt = _cache.Offices.GetSingle(ftm.OFF_Id).OFF_MRT_Id;
            
            // The office's master resource type chooses the check: vehicle offices filter by
            // vehicle region and type, all others by the driver's region.
            if(mrt == MRT_MasterResourceType.Vehicle)
            {
                var vehicle = _cache.Vehicles.GetSingle(ftm.FTM_VHC_OFF_Id,ftm.FTM_VHC_Id);
                
                if(vehicle == null)
                    return false;
                
                if(!AllREGs_Vehicle && !REGs_Vehicle.Contains(vehicle.VHC_REG_Id))
                    return false;
                
                if(!AllVHTs && !VHTs.Contains(vehicle.VHC_VHT_Id))
                    return false;
            }
            else
            {
                var driver = _cache.Employees.GetSingle(ftm.FTM_EMP_OFF_Id,ftm.FTM_EMP_Id);
                
                if(driver == null)
                    return false;
                
                if(!AllREGs_Driver && !REGs_Driver.Contains(driver.EMP_REG_Id))
                    return false;
            }
        }
        catch(Exception e)
        {
            // Any exception is logged, and the message then counts as matching.
            _cyritiaLogger.LogError(e,"");
        }

        return true;
    }
    
    /// <summary>
    /// Shipment changes are checked only on PSTs, PVTs and shipment region; hubs, trail and pickup
    /// time are not considered.
    /// </summary>
    public bool MatchesFilter(DeliveryData.ShipmentChangeViewModel sca)
    { 
        if(!AllPSTs && !PSTs.Contains(sca.DEL_PST_Id))
            return false;
        if(!AllPVTs && !PVTs.Contains(sca.DEL_PVT_Id))
            return false;
        
        if(!AllREGs_Shipment)
        {
            if (SWG_FallbackToDeliveryRegionInFilter)
            {
                var region = sca.SHI_REG_Id;
                
                if(region == 0)
                    region = sca.DEL_REG_Id;
                
                if(!REGs_Shipment.Contains(region))
                    return false;
            }
            else
            {
                if(!REGs_Shipment.Contains(sca.SHI_REG_Id))
                    return false;
            }
        }

        return true;
    }
}
