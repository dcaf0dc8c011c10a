/*
 * Carries OFF_Id, EDT_Id and a DEL_Ids list of integers; the list has no initializer and is null
 * until assigned.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetEditedOldTaskParameter
    {
        public int OFF_Id { get; set; }

        public int EDT_Id { get; set; }

        public List<int> DEL_Ids { get; set; }
    }
}
