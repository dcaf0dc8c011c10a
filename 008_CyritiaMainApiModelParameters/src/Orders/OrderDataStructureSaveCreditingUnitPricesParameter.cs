/*
 * Holds OFF_Id and RCU_Id, plus a list of Price objects that is null unless the caller assigns
 * one.
 */
using Cyritia.Main.Model.Order;
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveCreditingUnitPricesParameter
    {
        public int OFF_Id { get; set; }

        public int RCU_Id { get; set; }

        public List<Price> prices { get; set; }
    }

}
