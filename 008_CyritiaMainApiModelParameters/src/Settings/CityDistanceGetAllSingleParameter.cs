/*
 * Holds the OFF_Id and CIT_Id pair; no validation, unset values read 0.
 */
using Cyritia.Main.Model.Settings;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class CityDistanceGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CIT_Id { get; set; }
    }
}
