/*
 * Holds OFF_Id, SEL_Id and an Up flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int SEL_Id { get; set; }
    public bool Up { get; set; }
}
