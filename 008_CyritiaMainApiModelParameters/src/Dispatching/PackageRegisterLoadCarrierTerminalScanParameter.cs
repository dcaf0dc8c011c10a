/*
 * Holds six int ids and nothing else; none is nullable, so an unset id reads as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class PackageRegisterLoadCarrierTerminalScanParameter
{
    public int OFF_Id { get; set; }
    public int LCA_Id { get; set; }
    public int PAC_Id { get; set; }
    public int HUB_Id { get; set; }
    public int USR_Id { get; set; }
    public int PSY_Id { get; set; }
}
