/*
 * DMS_Id is typed DMS_DriverMessageStatus from Cyritia.Main.Model.Tables, not int, so only values
 * of that type can be assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using Cyritia.Main.Model.Tables;

public class ShipmentsSetDriverMessageStatusParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public DMS_DriverMessageStatus DMS_Id { get; set; }
    public int USR_Id { get; set; }
}
