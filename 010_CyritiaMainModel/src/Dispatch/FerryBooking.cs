/*
 * Holds one ferry booking row. The constructor gives a new booking its defaults, and Load fills
 * every property from a DataRow whose columns use the property names, with OFF_Id going to the
 * inherited ModelBase member. Direct casts need the column to hold exactly that CLR type and never
 * DBNull, or they throw InvalidCastException. Columns that may be null are passed to the Util
 * helpers instead.
 */
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using NodaTime.Serialization.SystemTextJson;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class FerryBooking : ModelBase
{
    public int FBO_Id { get; set; }
    public int FBO_FDE_Id { get; set; }
    /// <summary>
    /// JsonIgnoreCondition.Never keeps this status id in System.Text.Json output even when a
    /// serializer-wide DefaultIgnoreCondition would drop default values.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)] public int FBO_FBT_Id { get; set; }
    public decimal? FBO_Cost { get; set; }
    public string FBO_Descr { get; set; }

    public LocalDate FBO_DepartureDate { get; set; }
    public DateTime? FBO_LastExport { get; set; }
    public bool FBO_Dirty { get; set; }

    public FerryBooking()
    {
        FBO_Descr = string.Empty;
        // A new booking starts as Planned; Load overwrites it with the stored value.
        FBO_FBT_Id = (int)Tables.FBT_FerryBookingStatus.Planned;
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FBO_Id = (int)dr["FBO_Id"];
        FBO_FDE_Id = (int)dr["FBO_FDE_Id"];
        FBO_FBT_Id = (int)dr["FBO_FBT_Id"];
        FBO_Cost = Util.CheckForNullableDecimal(dr["FBO_Cost"]);
        FBO_Descr = Util.CheckForNullableString(dr["FBO_Descr"]);
        FBO_DepartureDate = Util.CheckForNullLocalDate(dr["FBO_DepartureDate"]);
        FBO_LastExport = Util.CheckForNullableDate(dr["FBO_LastExport"]);
        FBO_Dirty = (bool)dr["FBO_Dirty"];
    }
}
