/*
 * Holds just an int OFF_Id, which is zero when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListGetNewParameter
{
    public int OFF_Id { get; set; }
}
