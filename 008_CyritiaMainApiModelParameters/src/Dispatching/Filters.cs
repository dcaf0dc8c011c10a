using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

/// <summary>
/// Parameter for FilterSaveFilters.
/// </summary>
public class FilterSaveFiltersParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// State window filter name.
    /// </summary>
    public string SFI_Name { get; set; }

    /// <summary>
    /// Configuration minutes.
    /// </summary>
    public int SFI_Minutes { get; set; }
}

/// <summary>
/// Parameter for FilterSaveFilterSettings.
/// </summary>
public class FilterSaveFilterSettingsParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// State window filter id.
    /// </summary>
    public int SFS_SFI_Id { get; set; }

    /// <summary>
    /// State window filter type id.
    /// </summary>
    public int SFS_SFT_Id { get; set; }

    /// <summary>
    /// Vehicle type id.
    /// </summary>
    public int SFS_VHT_Id { get; set; }

    /// <summary>
    /// Position type id.
    /// </summary>
    public int SFS_PST_Id { get; set; }

    /// <summary>
    /// Position vehicle type id.
    /// </summary>
    public int SFS_PVT_Id { get; set; }

    /// <summary>
    /// Vehicle region id.
    /// </summary>
    public int SFS_REG_Id_Vehicle { get; set; }

    /// <summary>
    /// Driver region id.
    /// </summary>
    public int SFS_REG_Id_Driver { get; set; }

    /// <summary>
    /// Shipment region id.
    /// </summary>
    public int SFS_REG_Id_Shipment { get; set; }

    /// <summary>
    /// Trailer id.
    /// </summary>
    public int SFS_TRA_Id { get; set; }

    /// <summary>
    /// From HUB id.
    /// </summary>
    public int SFS_HUB_Id_From { get; set; }

    /// <summary>
    /// To HUB id.
    /// </summary>
    public int SFS_HUB_Id_To { get; set; }

    /// <summary>
    /// Whether selection is checked.
    /// </summary>
    public bool SFS_Checked { get; set; }
}

/// <summary>
/// Parameter for FilterDelete.
/// </summary>
public class FilterDeleteParameter
{
    /// <summary>
    /// State window filter id.
    /// </summary>
    public int SFI_Id { get; set; }
}

/// <summary>
/// Parameter for FilterDeleteSelection.
/// </summary>
public class FilterDeleteSelectionParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// State window filter setting id.
    /// </summary>
    public int SFS_Id { get; set; }
}

/// <summary>
/// Parameter for FilterGetSingle2.
/// </summary>
public class FilterGetSingle2Parameter
{
    /// <summary>
    /// State window filter id.
    /// </summary>
    public int SFI_Id { get; set; }
}

/// <summary>
/// Parameter for FilterSave.
/// </summary>
public class FilterSaveParameter
{
    /// <summary>
    /// State window filter model.
    /// </summary>
    public StateWindowFilter sfi { get; set; }
}
