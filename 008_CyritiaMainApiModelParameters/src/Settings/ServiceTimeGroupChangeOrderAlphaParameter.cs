/*
 * Holds OFF_Id with a falling flag; falling reads false when never set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ServiceTimeGroupChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
