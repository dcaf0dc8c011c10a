/*
 * Maps a delivery option row into a cache item. The code, name, order, default and active flags go
 * into inherited members. The internet name, description, nine availability and completion flags
 * and two display colors go into the DEO_ properties. The row constructor reaches
 * LoadAsSearchResult through Load.
 */
using Cyritia.Main.Utility;

using Microsoft.Maui.Graphics;

using System.Data;

namespace Cyritia.Main.Model.Cache;

/// <summary>
/// Represents a delivery option in the CYRITIA system.
/// </summary>
public class DeliveryOption : CacheItemModelBase
{


    public string? DEO_InternetName { get; set; }
    public string? DEO_Descr { get; set; }
    public bool DEO_AvailableForOrder { get; set; }
    public bool DEO_AvailableForVehicle { get; set; }
    public bool DEO_AvailableForEmployee { get; set; }
    public bool DEO_AvailableForSubcontractor { get; set; }
    public bool DEO_AvailableForDispatch { get; set; }
    public bool DEO_AvailInternet { get; set; }
    public bool DEO_AvailableForRouteOptimization { get; set; }
    public bool DEO_ExpectsCompletion { get; set; }
    public bool DEO_SetReadyForInvoicingOnCompletion { get; set; }
    /// <summary>
    /// Color here is Microsoft.Maui.Graphics.Color, and both color properties are nullable. They
    /// are filled through Util.CheckForNullableColor rather than a cast.
    /// </summary>
    public Color? DEO_Foreground { get; set; }
    public Color? DEO_Background { get; set; }


    public DeliveryOption() : base() { }

    public DeliveryOption(DataRow dr) : base()
    {
        Load(dr);
    }

    /// <summary>
    /// Apart from the two color columns, every column is unboxed directly, so DEO_InternetName,
    /// DEO_Descr and the rest must be non-null and of the exact stored type. For example, an int
    /// column that arrives boxed as a short cannot be unboxed to int and throws
    /// InvalidCastException.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["DEO_Id"];
        this.Order = (int)dr["DEO_Order"];
        this.Code = (string)dr["DEO_Code"];
        this.Name = (string)dr["DEO_Name"];
        this.DEO_InternetName = (string)dr["DEO_InternetName"];
        this.DEO_Descr = (string)dr["DEO_Descr"];
        this.DEO_AvailableForOrder = (bool)dr["DEO_AvailableForOrder"];
        this.DEO_AvailableForVehicle = (bool)dr["DEO_AvailableForVehicle"];
        this.DEO_AvailableForEmployee = (bool)dr["DEO_AvailableForEmployee"];
        this.DEO_AvailableForSubcontractor = (bool)dr["DEO_AvailableForSubcontractor"];
        this.DEO_AvailableForDispatch = (bool)dr["DEO_AvailableForDispatch"];
        this.DEO_AvailInternet = (bool)dr["DEO_AvailInternet"];
        this.DEO_AvailableForRouteOptimization = (bool)dr["DEO_AvailableForRouteOptimization"];
        this.DEO_ExpectsCompletion = (bool)dr["DEO_ExpectsCompletion"];
        this.DEO_SetReadyForInvoicingOnCompletion = (bool)dr["DEO_SetReadyForInvoicingOnCompletion"];
        this.DEO_Foreground = Util.CheckForNullableColor(dr["DEO_Foreground"]);
        this.DEO_Background = Util.CheckForNullableColor(dr["DEO_Background"]);
        this.IsDefault = (bool)dr["DEO_Default"];
        this.IsActive = (bool)dr["DEO_Active"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
