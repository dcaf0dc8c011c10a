/*
 * Holds OFF_Id, SEL_Id and a SEL_Active boolean.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int SEL_Id { get; set; }
    public bool SEL_Active { get; set; }
}
