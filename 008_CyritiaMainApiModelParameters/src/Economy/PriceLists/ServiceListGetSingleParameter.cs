/*
 * Holds OFF_Id and SEL_Id as plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int SEL_Id { get; set; }
}
