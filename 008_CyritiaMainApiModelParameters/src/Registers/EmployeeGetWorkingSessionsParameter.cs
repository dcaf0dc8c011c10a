/*
 * Holds OFF_Id, EMP_Id and a StartDate and StopDate pair, both non-nullable DateTime values that
 * are DateTime.MinValue when unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeGetWorkingSessionsParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime StopDate { get; set; }
    }
}
