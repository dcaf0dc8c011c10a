/*
 * Holds OFF_Id and a falling flag that is false unless set to true.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}
