/*
 * Holds OFF_Id and a DateFrom and DateTo pair; both are non-nullable DateTime values that default
 * to DateTime.MinValue.
 */
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetCollectionFreightsParameter
    {
        public int OFF_Id { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }
    }
}
