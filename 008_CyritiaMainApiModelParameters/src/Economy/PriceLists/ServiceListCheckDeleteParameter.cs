/*
 * Holds OFF_Id and SEL_Id as settable ints only.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int SEL_Id { get; set; }
}
