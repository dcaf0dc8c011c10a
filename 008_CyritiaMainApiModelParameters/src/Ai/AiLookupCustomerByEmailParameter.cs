/*
 * Holds OFF_Id and an optional Email string, which is not checked here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Ai;

public class AiLookupCustomerByEmailParameter
{
    public        int    OFF_Id     { get; set; }
    public        string? Email     { get; set; }
}
