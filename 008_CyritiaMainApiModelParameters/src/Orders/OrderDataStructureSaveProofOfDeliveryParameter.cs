/*
 * Holds OFF_Id and one POD_ record's fields as flat settable properties with no logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveProofOfDeliveryParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int POD_Id { get; set; }
    public int POD_POD_Id_Combination { get; set; }
    public int POD_POT_Id { get; set; }
    public int POD_POT_Id_Sub { get; set; }
    public int POD_DEL_Id { get; set; }
    public int POD_SHI_Id { get; set; }
    /// <summary>
    /// SCO and EMP ids each come as a pair, an _OFF_Id beside the plain _Id, so both halves are set
    /// together.
    /// </summary>
    public int POD_SCO_OFF_Id { get; set; }
    public int POD_SCO_Id { get; set; }
    public int POD_EMP_OFF_Id { get; set; }
    public int POD_EMP_Id { get; set; }
    public int POD_ADR_Id_Lookup { get; set; }
    public int POD_POO_Id { get; set; }
    public int POD_USR_Id { get; set; }
    /// <summary>
    /// A non-nullable DateTime reads as DateTime.MinValue when unset, while POD_PackageCount is
    /// int? and can be null.
    /// </summary>
    public DateTime POD_DateTime { get; set; }
    public int? POD_PackageCount { get; set; }
    public string POD_Name { get; set; }
    public string POD_Descr { get; set; }
    public string POD_Comment { get; set; }
    public string POD_Signature { get; set; }
    /// <summary>
    /// Coordinates are decimal, not double, and are 0 when unset.
    /// </summary>
    public decimal POD_Latitude { get; set; }
    public decimal POD_Longitude { get; set; }
}
