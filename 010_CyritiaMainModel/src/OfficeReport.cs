/*
 * Holds three ORE ids for an office and fills them, with the office id, from one DataRow.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model;


public class OfficeReport : ModelBase
{
    public int ORE_Id { get; set; }
    public int ORE_ROB_Id { get; set; }
    public int ORE_REP_Id { get; set; }

    // CONSTRUCTOR
    public OfficeReport() { }

    // METHODS
    public void Load(DataRow dr)
    {
        // A direct cast, so a DBNull OFF_Id throws InvalidCastException, unlike the three ORE
        // columns, which go through CheckForNullInteger.
        this.OFF_Id = (int)dr["OFF_Id"];
        this.ORE_Id = dr["ORE_Id"].CheckForNullInteger();
        this.ORE_ROB_Id = dr["ORE_ROB_Id"].CheckForNullInteger();
        this.ORE_REP_Id = dr["ORE_REP_Id"].CheckForNullInteger();
    }
}
