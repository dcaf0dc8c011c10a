/*
 * Holds OFF_Id and CIT_Id as two settable integers, 0 when unset.
 */
using Cyritia.Main.Model.Settings;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class CityDistanceGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CIT_Id { get; set; }
    }
}
