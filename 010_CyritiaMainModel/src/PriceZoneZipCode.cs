/*
 * Maps one database row onto a zip-code entry of a price zone, holding the zone and country ids
 * and four text columns filled by Load.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model;

public class PriceZoneZipCode : ModelBase
{
    #region Field

    public int PZZ_Id { get; set; }
    public int PZZ_PZO_Id { get; set; }
    public int PZZ_COU_Id { get; set; }
    public string PZZ_Like { get; set; }
    public string PZZ_Start { get; set; }
    public string PZZ_Stop { get; set; }
    public string PZZ_ZipCity { get; set; }

    #endregion Field

    #region Constructor

    public PriceZoneZipCode()
    {
        // Strings start empty rather than null, so an entry never passed through Load still holds
        // non-null text.
        PZZ_Like = string.Empty;
        PZZ_Start = string.Empty;
        PZZ_Stop = string.Empty;
        PZZ_ZipCity = string.Empty;
    }

    #endregion Constructor

    #region Public Method(s)
    public void Load(DataRow dr)
    {
        // OFF_Id and PZZ_COU_Id are cast directly, so DBNull in either column throws
        // InvalidCastException.
        OFF_Id = (int)dr["OFF_Id"];
        PZZ_Id = Util.CheckForNullInteger(dr["PZZ_Id"]);
        PZZ_PZO_Id = Util.CheckForNullInteger(dr["PZZ_PZO_Id"]);
        PZZ_COU_Id = (int)dr["PZZ_COU_Id"];
        PZZ_Like = Util.CheckForNullString(dr["PZZ_Like"]);
        PZZ_Start = Util.CheckForNullString(dr["PZZ_Start"]);
        PZZ_Stop = Util.CheckForNullString(dr["PZZ_Stop"]);
        PZZ_ZipCity = Util.CheckForNullString(dr["PZZ_ZipCity"]);
    }
    #endregion
}
