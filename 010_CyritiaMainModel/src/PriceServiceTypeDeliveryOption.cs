/*
 * Links a delivery option to a service type by their ids, loaded from a DataRow by Load, which
 * first runs LoadAsSearchResult to set OFF_Id.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class PriceServiceTypeDeliveryOption : ModelBase
{
    public int PSD_Id { get; set; }
    public int PSD_DEO_Id { get; set; }
    public int PSD_PST_Id { get; set; }

    public PriceServiceTypeDeliveryOption()
    {

    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    /// <summary>
    /// All four columns are read with direct casts, so each must be present and non-null.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        PSD_Id = (int)dr["PSD_Id"];
        PSD_DEO_Id = (int)dr["PSD_DEO_Id"];
        PSD_PST_Id = (int)dr["PSD_PST_Id"];
    }
}
