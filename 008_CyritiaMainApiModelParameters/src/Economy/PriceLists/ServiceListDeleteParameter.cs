/*
 * Holds OFF_Id and SEL_Id, the same shape as the check-delete holder.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListDeleteParameter
{
    public int OFF_Id { get; set; }
    public int SEL_Id { get; set; }
}
