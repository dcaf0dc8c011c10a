/*
 * Resolves vehicles, trailers, employees, drivers and subcontractors for an office from the shared
 * cache. Results come either as whole lists gathered across offices or as a single resource picked
 * by ID or by code. The list methods walk the offices returned by the office cache and add each
 * qualifying office's resources in turn. The code lookups rest on private per-type searches that
 * prefer active matches, and the public ones widen to other offices only when the given office has
 * no active match. The office's master resource type decides whether vehicles or employees count
 * as the primary resource.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

/// <summary>
/// Looks up dispatch resources through the cache. An office ID of 0 yields an empty list or null.
/// Other offices are searched only when the office's OFF_LookupCurrentOfficeResourcesOnly setting
/// is false or the office is not in the cache.
/// </summary>
public class ResourceLookup
{
    private readonly ICache _cache;

    public ResourceLookup(ICache cache)
    {
        _cache = cache;
    }

    /// <summary>
    /// Collects only non-trailer vehicles, while GetTrailersForAllOffices keeps only trailers, so
    /// the two methods split each office's vehicles by VHT_IsTrailer.
    /// </summary>
    public List<Vehicle> GetVehiclesForAllOffices(int OFF_Id)
    {
        List<Vehicle> listVehicles = new List<Vehicle>();
        if (OFF_Id == 0)
        {
            return listVehicles;
        }

        foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
        {
            // The requested office always qualifies. Each other office is taken or skipped as a
            // whole, based on the requested office's setting, which is read again on every
            // iteration.
            if (office.OFF_Id == OFF_Id || _cache.Offices.GetSingle(OFF_Id)?.OFF_LookupCurrentOfficeResourcesOnly != true)
            {
                listVehicles.AddRange(_cache.Vehicles.GetAll(office.OFF_Id).FindAll(v => !v.VehicleType.VHT_IsTrailer));
            }
        }
        return listVehicles;
    }

    public List<Vehicle> GetTrailersForAllOffices(int OFF_Id)
    {
        List<Vehicle> listVehicles = new List<Vehicle>();
        if (OFF_Id == 0)
        {
            return listVehicles;
        }

        foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
        {
            if (office.OFF_Id == OFF_Id || _cache.Offices.GetSingle(OFF_Id)?.OFF_LookupCurrentOfficeResourcesOnly != true)
            {
                listVehicles.AddRange(_cache.Vehicles.GetAll(office.OFF_Id).FindAll(v => v.VehicleType.VHT_IsTrailer));
            }
        }
        return listVehicles;
    }

    /// <summary>
    /// Unlike GetDriversForAllOffices, this adds each qualifying office's employees without
    /// filtering on the driver flag or on activity.
    /// </summary>
    public List<Employee> GetEmployeesForAllOffices(int OFF_Id)
    {
        List<Employee> listEmployees = new List<Employee>();
        if (OFF_Id == 0)
        {
            return listEmployees;
        }

        foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
        {
            if (office.OFF_Id == OFF_Id || _cache.Offices.GetSingle(OFF_Id)?.OFF_LookupCurrentOfficeResourcesOnly != true)
            {
                listEmployees.AddRange(_cache.Employees.GetAll(office.OFF_Id));
            }
        }
        return listEmployees;
    }

    /// <summary>
    /// Keeps only employees that are both flagged as drivers and active.
    /// </summary>
    public List<Employee> GetDriversForAllOffices(int OFF_Id)
    {
        List<Employee> listEmployees = new List<Employee>();
        if (OFF_Id == 0)
        {
            return listEmployees;
        }

        foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
        {
            if (office.OFF_Id == OFF_Id || _cache.Offices.GetSingle(OFF_Id)?.OFF_LookupCurrentOfficeResourcesOnly != true)
            {
                listEmployees.AddRange(_cache.Employees.GetAll(office.OFF_Id).Where(emp => emp.EMP_Driver && emp.Active));
            }
        }
        return listEmployees;
    }

    public List<Subcontractor> GetSubcontractorsForAllOffices(int OFF_Id)
    {
        List<Subcontractor> listSubcontractors = new List<Subcontractor>();
        if (OFF_Id == 0)
        {
            return listSubcontractors;
        }

        foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
        {
            if (office.OFF_Id == OFF_Id || _cache.Offices.GetSingle(OFF_Id)?.OFF_LookupCurrentOfficeResourcesOnly != true)
            {
                listSubcontractors.AddRange(_cache.Subcontractors.GetAll(office.OFF_Id));
            }
        }
        return listSubcontractors;
    }

    /// <summary>
    /// Picks the primary resource by ID. A non-zero SCO_Id wins over both other IDs; otherwise the
    /// master resource type picks VHC_Id or EMP_Id, and a zero ID of the chosen kind yields null
    /// without trying the other. Example: with SCO_Id 0, EMP_Id 7 and VHC_Id 3, a vehicle office
    /// returns vehicle 3 and an employee office returns employee 7.
    /// </summary>
    public ICacheItemInterface GetResource(int OFF_Id, int SCO_Id, int EMP_Id, int VHC_Id)
    {
        if (OFF_Id == 0)
        {
            return null;
        }

        if (SCO_Id != 0)
        {
            return _cache.Subcontractors.GetSingle(OFF_Id, SCO_Id, true);
        }
        // An office missing from the cache gives null here, which is not Vehicle, so it takes the
        // employee branch.
        if (_cache.Offices.GetSingle(OFF_Id)?.OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
        {
            if (VHC_Id != 0)
            {
                return _cache.Vehicles.GetSingle(OFF_Id, VHC_Id, true);
            }
        }
        else
        {
            if (EMP_Id != 0)
            {
                return _cache.Employees.GetSingle(OFF_Id, EMP_Id, true);
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the resource of the non-master kind: a vehicle for employee offices and an employee
    /// for vehicle offices. Unlike GetResource, it never returns a subcontractor.
    /// </summary>
    public ICacheItemInterface GetSecondaryResource(int OFF_Id, int SCO_Id, int EMP_Id, int VHC_Id)
    {
        if (OFF_Id == 0)
        {
            return null;
        }

        // Here an office missing from the cache compares unequal to Vehicle and so yields a
        // vehicle, the reverse of GetResource's fallback.
        if (_cache.Offices.GetSingle(OFF_Id)?.OFF_MRT_Id != MRT_MasterResourceType.Vehicle)
        {
            if (VHC_Id != 0)
            {
                return _cache.Vehicles.GetSingle(OFF_Id, VHC_Id, true);
            }
        }
        else
        {
            if (EMP_Id != 0)
            {
                return _cache.Employees.GetSingle(OFF_Id, EMP_Id, true);
            }
        }
        return null;
    }

    public ICacheItemInterface GetTrailer(int OFF_Id, int VHC_Id_Trailer)
    {
        return _cache.Vehicles.GetSingle(OFF_Id, VHC_Id_Trailer, true);
    }

    /// <summary>
    /// Matches codes case-insensitively within one office. The first active match returns at once;
    /// otherwise the last inactive match seen is returned, or null if nothing matches. Example:
    /// inactive "v1" followed by active "V1" returns the active one, and two inactive matches
    /// return the later one.
    /// </summary>
    private ICacheItemInterface GetVehicleByCode(int OFF_Id, string code)
    {
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        ICacheItemInterface resourceInactive = null;
        foreach (var v in _cache.Vehicles.GetAll(OFF_Id))
        {
            if (string.Compare(v.Code, code, true) == 0)
            {
                if (v.Active)
                {
                    return v;
                }
                resourceInactive = v;
            }
        }
        return resourceInactive;
    }

    /// <summary>
    /// Uses the same code search as GetVehicleByCode, applied to the office's employees.
    /// </summary>
    private ICacheItemInterface GetEmployeeByCode(int OFF_Id, string code)
    {
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        ICacheItemInterface resourceInactive = null;
        foreach (var v in _cache.Employees.GetAll(OFF_Id))
        {
            if (string.Compare(v.Code, code, true) == 0)
            {
                if (v.Active)
                {
                    return v;
                }
                resourceInactive = v;
            }
        }
        return resourceInactive;
    }

    /// <summary>
    /// Uses the same code search as GetVehicleByCode, applied to the office's subcontractors.
    /// </summary>
    private ICacheItemInterface GetSubcontractorByCode(int OFF_Id, string code)
    {
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        ICacheItemInterface resourceInactive = null;
        foreach (var v in _cache.Subcontractors.GetAll(OFF_Id))
        {
            if (string.Compare(v.Code, code, true) == 0)
            {
                if (v.Active)
                {
                    return v;
                }
                resourceInactive = v;
            }
        }
        return resourceInactive;
    }

    /// <summary>
    /// Searches one office in a fixed order. An active subcontractor wins first, then any match of
    /// the master resource type, active or not; an inactive subcontractor is returned only when the
    /// master-type search finds nothing. Example: in an employee office where the code matches an
    /// inactive subcontractor and an inactive employee, the inactive employee is returned.
    /// </summary>
    private ICacheItemInterface GetResourceForOffice(int OFF_Id, string code)
    {
        ICacheItemInterface resourceInactive = null;
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        resourceInactive = GetSubcontractorByCode(OFF_Id, code);
        if (resourceInactive != null && resourceInactive.Active)
        {
            return resourceInactive;
        }

        if (_cache.Offices.GetSingle(OFF_Id)?.OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
        {
            ICacheItemInterface resource = null;
            resource = GetVehicleByCode(OFF_Id, code);
            if (resource != null)
            {
                return resource;
            }
        }
        else
        {
            ICacheItemInterface resource = null;
            resource = GetEmployeeByCode(OFF_Id, code);
            if (resource != null)
            {
                return resource;
            }
        }
        return resourceInactive;
    }

    /// <summary>
    /// Searches only the non-master kind by code and never subcontractors, returning an inactive
    /// match as found.
    /// </summary>
    private ICacheItemInterface GetSecondaryResourceForOffice(int OFF_Id, string code)
    {
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }

        if (_cache.Offices.GetSingle(OFF_Id)?.OFF_MRT_Id != MRT_MasterResourceType.Vehicle)
        {
            ICacheItemInterface resource = null;
            resource = GetVehicleByCode(OFF_Id, code);
            if (resource != null)
            {
                return resource;
            }
        }
        else
        {
            ICacheItemInterface resource = null;
            resource = GetEmployeeByCode(OFF_Id, code);
            if (resource != null)
            {
                return resource;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns an active match from the given office at once. Otherwise, when the office setting
    /// allows, returns the first active match among the other offices in cache order. Failing both,
    /// it returns the given office's result, which may be inactive or null, so an active resource
    /// elsewhere beats an inactive one here.
    /// </summary>
    public ICacheItemInterface GetResource(int OFF_Id, string code)
    {
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        var resource = GetResourceForOffice(OFF_Id, code);
        if (resource != null && resource.Active)
        {
            return resource;
        }

        // Looks like when the vehicle is not from the current office, but the current off has the option to orderup resources.
        if (_cache.Offices.GetSingle(OFF_Id)?.OFF_LookupCurrentOfficeResourcesOnly != true)
        {
            foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
            {
                var foundSomethingElse = GetResourceForOffice(office.OFF_Id, code);
                if (foundSomethingElse != null && foundSomethingElse.Active)
                {
                    return foundSomethingElse;
                }
            }
        }
        return resource;
    }

    /// <summary>
    /// Widens the search in the same way as GetResource(int, string), but the caller's
    /// includeOtherOffices flag decides instead of the office setting.
    /// </summary>
    public ICacheItemInterface GetSecondaryResource(int OFF_Id, string code, bool includeOtherOffices)
    {
        ICacheItemInterface resourceInactive = null;
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        resourceInactive = GetSecondaryResourceForOffice(OFF_Id, code);
        if (resourceInactive != null && resourceInactive.Active)
        {
            return resourceInactive;
        }

        if (includeOtherOffices)
        {
            foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
            {
                var foundSomethingElse = GetSecondaryResourceForOffice(office.OFF_Id, code);
                if (foundSomethingElse != null && foundSomethingElse.Active)
                {
                    return foundSomethingElse;
                }
            }
        }
        return resourceInactive;
    }

    /// <summary>
    /// Looks for subcontractors only: first an active match in the given office, then the first
    /// active match in other offices when includeOtherOffices is set. Failing both, it returns the
    /// given office's result, which may be inactive or null.
    /// </summary>
    public ICacheItemInterface GetSubcontractor(int OFF_Id, string code, bool includeOtherOffices)
    {
        ICacheItemInterface resourceInactive = null;
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        resourceInactive = GetSubcontractorByCode(OFF_Id, code);
        if (resourceInactive != null && resourceInactive.Active)
        {
            return resourceInactive;
        }

        if (includeOtherOffices)
        {
            foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
            {
                ICacheItemInterface foundSomethingElse = GetSubcontractorByCode(office.OFF_Id, code);
                if (foundSomethingElse != null && foundSomethingElse.Active)
                {
                    return foundSomethingElse;
                }
            }
        }
        return resourceInactive;
    }

    /// <summary>
    /// Follows the same order as GetSubcontractor, for employees. The casts pass null through, so
    /// no match returns null.
    /// </summary>
    public Employee GetEmployee(int OFF_Id, string code, bool includeOtherOffices)
    {
        ICacheItemInterface resourceInactive = null;
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        resourceInactive = GetEmployeeByCode(OFF_Id, code);
        if (resourceInactive != null && resourceInactive.Active)
        {
            return (Employee)resourceInactive;
        }

        if (includeOtherOffices)
        {
            foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
            {
                ICacheItemInterface foundSomethingElse = GetEmployeeByCode(office.OFF_Id, code);
                if (foundSomethingElse != null && foundSomethingElse.Active)
                {
                    return (Employee)foundSomethingElse;
                }
            }
        }
        return (Employee)resourceInactive;
    }

    /// <summary>
    /// Follows the same order as GetEmployee, for vehicles.
    /// </summary>
    public Vehicle GetVehicle(int OFF_Id, string code, bool includeOtherOffices)
    {
        ICacheItemInterface resourceInactive = null;
        if (OFF_Id == 0 && !string.IsNullOrEmpty(code))
        {
            return null;
        }
        resourceInactive = GetVehicleByCode(OFF_Id, code);
        if (resourceInactive != null && resourceInactive.Active)
        {
            return (Vehicle)resourceInactive;
        }

        if (includeOtherOffices)
        {
            foreach (IOffice office in _cache.Offices.GetAll(OFF_Id, false))
            {
                ICacheItemInterface foundSomethingElse = GetVehicleByCode(office.OFF_Id, code);
                if (foundSomethingElse != null && foundSomethingElse.Active)
                {
                    return (Vehicle)foundSomethingElse;
                }
            }
        }
        return (Vehicle)resourceInactive;
    }
}
