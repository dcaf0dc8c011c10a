/*
 * Holds OFF_Id and an activeOnly flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListSearchParameter
{
    public int OFF_Id { get; set; }
    public bool activeOnly { get; set; }
}
