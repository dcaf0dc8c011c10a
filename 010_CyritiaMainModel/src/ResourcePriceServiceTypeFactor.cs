/*
 * Holds one service type factor row with an optional fee factor and optional minimum and maximum
 * prices; Load fills every property from a data row except IsDeleted.
 */
namespace Cyritia.Main.Model;

using System.Data;
using Cyritia.Main.Utility;

public class ResourcePriceServiceTypeFactor : ModelBase
{
    #region Properties

    public int RPF_Id { get; set; }
    public int RPF_ORP_OFF_Id { get; set; }
    public int RPF_ORP_Id { get; set; }
    public int RPF_CUS_Id { get; set; }
    public int RPF_PST_Id { get; set; }
    public int RPF_PVT_Id { get; set; }
    /// <summary>
    /// These three are nullable and read with CheckForNullableDecimal, so a missing factor or limit
    /// can remain null instead of becoming 0.
    /// </summary>
    public decimal? RPF_FeeFactor { get; set; }
    public decimal? RPF_MinimumPrice { get; set; }
    public decimal? RPF_MaximumPrice { get; set; }
    public int RPF_CreditPartInterval { get; set; }
    public int RPF_Order { get; set; }
    /// <summary>
    /// Not read from the row, so on a fresh instance it is still false after Load.
    /// </summary>
    public bool IsDeleted { get; set; }

    #endregion

    #region Public methods

    public void Load(DataRow dr)
    {        
        OFF_Id = (int)dr["OFF_Id"];
        RPF_Id = (int)dr["RPF_Id"];
        RPF_ORP_OFF_Id = (int)dr["RPF_ORP_OFF_Id"];
        RPF_ORP_Id = (int)dr["RPF_ORP_Id"];
        RPF_CUS_Id = dr["RPF_CUS_Id"].CheckForNullInteger();
        RPF_PST_Id = dr["RPF_PST_Id"].CheckForNullInteger();
        RPF_PVT_Id = dr["RPF_PVT_Id"].CheckForNullInteger();
        RPF_FeeFactor = dr["RPF_FeeFactor"].CheckForNullableDecimal();
        RPF_MinimumPrice = dr["RPF_MinimumPrice"].CheckForNullableDecimal();
        RPF_MaximumPrice = dr["RPF_MaximumPrice"].CheckForNullableDecimal();
        RPF_CreditPartInterval = (int)dr["RPF_CreditPartInterval"];
        RPF_Order = (int)dr["RPF_Order"];
    }

    #endregion
}
