/*
 * Holds OFF_Id, a Mode string and a DateFrom to DateTo range; unset dates stay DateTime.MinValue
 * and an unset Mode stays null.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AttachmentsGetAllParameter
    {
        public int OFF_Id { get; set; }
        public string Mode { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
