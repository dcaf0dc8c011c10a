/*
 * Carries an OFF_Id, an int TimeoutMin and a bool that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsGetTimedOutParameter
{
    public int OFF_Id { get; set; }
    public int TimeoutMin { get; set; }
    public bool affectOnlyLoggedOnResources { get; set; }
}
