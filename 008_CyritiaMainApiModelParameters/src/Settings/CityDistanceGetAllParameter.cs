/*
 * Holds an OFF_Id, a searchText string and a CityDistance.SearchMode mode; searchText stays null
 * unless assigned.
 */
using Cyritia.Main.Model.Settings;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class CityDistanceGetAllParameter
    {
        public int OFF_Id { get; set; }
        public string searchText { get; set; }
        public CityDistance.SearchMode mode { get; set; }
    }
}
