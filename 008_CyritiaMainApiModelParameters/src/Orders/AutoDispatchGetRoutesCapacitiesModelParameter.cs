/*
 * Holds OFF_Id, a day count, a LocalDate start and a list of ROU_Id values.
 */
using NodaTime;
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetRoutesCapacitiesModelParameter
    {
        public int OFF_Id { get; set; }
        public int extraDays { get; set; }
        public LocalDate autodispatchStartDate { get; set; }
        /// <summary>
        /// ROU_Ids has no initializer, so it is null, not an empty list, until a caller assigns
        /// one.
        /// </summary>
        public List<int> ROU_Ids { get; set; }
    }
}
