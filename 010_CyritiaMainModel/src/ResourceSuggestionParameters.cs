/*
 * Bundles suggestion values keyed by SHI_Id as plain properties with no load logic; the empty
 * constructor leaves the ids at 0 and the nullable indexes and times at null.
 */
namespace Cyritia.Main.Model;

using System;
using Cyritia.Main.Utility;


public class ResourceSuggestionParameters : ModelBase
{
    #region Properties

    public int SHI_Id { get; set; }
    public int SHI_OFF_Id_Resource_Suggestion { get; set; }
    public int SHI_VHC_Id_Suggestion { get; set; }
    public int SHI_EMP_Id_Suggestion { get; set; }
    public int? SHI_AddressIndexFrom_Suggestion { get; set; }
    public int? SHI_AddressIndexTo_Suggestion { get; set; }
    public DateTime? SHI_EstimatedPickupTime_Suggestion { get; set; }
    public DateTime? SHI_EstimatedDeliveryTime_Suggestion { get; set; }

    #endregion
      
    #region Constructor

    public ResourceSuggestionParameters()
    {
    }

    #endregion
}
