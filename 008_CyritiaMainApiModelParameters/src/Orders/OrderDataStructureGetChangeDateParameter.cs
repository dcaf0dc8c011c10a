/*
 * Holds OFF_Id, DEL_Id and an optional originalChangedDate, which is null, not DateTime.MinValue,
 * when omitted.
 */
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetChangeDateParameter
    {
        public int OFF_Id { get; set; }

        public int DEL_Id { get; set; }

        public DateTime? originalChangedDate { get; set; }
    }
}
