/*
 * Holds OFF_Id and a RES_Ids integer list that starts as null.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetResourcePositionSchedulesParameter
    {
        public int OFF_Id { get; set; }
        public List<int> RES_Ids { get; set; }

    }
}
