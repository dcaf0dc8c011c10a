/*
 * Holds OFF_Id and SEL_Id with no extra flags.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListSetDefaultParameter
{
    public int OFF_Id { get; set; }
    public int SEL_Id { get; set; }
}
