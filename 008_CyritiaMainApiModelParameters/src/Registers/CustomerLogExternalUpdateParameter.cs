/*
 * Holds OFF_Id, CUS_Id and a non-nullable DateTime CUS_ExternalUpdateLogTime, which is
 * DateTime.MinValue unless it is set.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerLogExternalUpdateParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public DateTime CUS_ExternalUpdateLogTime { get; set; }
    }
}
