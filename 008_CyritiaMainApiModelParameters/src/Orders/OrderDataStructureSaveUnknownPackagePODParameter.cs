/*
 * Holds OFF_Id, an UPP_Id and proof-style fields whose ids carry no record prefix, all settable
 * with no checks.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveUnknownPackagePODParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int UPP_Id { get; set; }
    public int POO_Id { get; set; }
    public int POT_Id { get; set; }
    public int POT_Id_Sub { get; set; }
    public DateTime POD_DateTime { get; set; }
    public string POD_Name { get; set; }
    public string POD_Descr { get; set; }
    public string POD_Comment { get; set; }
    public string POD_Signature { get; set; }
    /// <summary>
    /// Latitude and Longitude drop the POD_ prefix used by the fields above and are decimals that
    /// read 0 when unset.
    /// </summary>
    public decimal Latitude { get; set; }
    public decimal Longitude { get; set; }
}
