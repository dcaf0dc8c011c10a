/*
 * Models a ferry booking tied to FBO_FDE_Id and FBO_FBT_Id, with an optional cost, a description,
 * a departure date, a last export time and a dirty flag. Load copies a DataRow into it and ends by
 * recording original values.
 */
namespace Cyritia.Main.Model.Order;

using System;
using System.Data;
using Utility;

public class FerryBooking : OrderModelBase
{
    public override int Id
    {
        get { return FBO_Id; }
        set { FBO_Id = value; }
    }

    public int FBO_Id { get; set; }
    public int FBO_FDE_Id { get; set; }
    public int FBO_FBT_Id { get; set; }
    public decimal? FBO_Cost { get; set; }
    public string FBO_Descr { get; set; }
    public DateTime FBO_DepartureDate { get; set; }
    public DateTime? FBO_LastExport { get; set; }
    public bool FBO_Dirty { get; set; }

    public FerryBooking()
    {
        // Gives new bookings a non-null description; Load replaces it with the helper's result for
        // the row.
        FBO_Descr = string.Empty;
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FBO_Id = (int)dr["FBO_Id"];
        FBO_FDE_Id = (int)dr["FBO_FDE_Id"];
        FBO_FBT_Id = (int)dr["FBO_FBT_Id"];
        // Cost and last export are nullable and read with nullable helpers. The departure date is
        // cast directly and throws on DBNull.
        FBO_Cost = Util.CheckForNullableDecimal(dr["FBO_Cost"]);
        FBO_Descr = Util.CheckForNullString(dr["FBO_Descr"]);
        FBO_DepartureDate = (DateTime)dr["FBO_DepartureDate"];
        FBO_LastExport = Util.CheckForNullableDate(dr["FBO_LastExport"]);
        FBO_Dirty = (bool)dr["FBO_Dirty"];

        this.SetOriginalValues<FerryBooking>(null);
    }
}
