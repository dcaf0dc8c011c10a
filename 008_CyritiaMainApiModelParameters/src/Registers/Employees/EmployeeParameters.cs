/*
 * Defines the inputs for employee progressive tax and employee schedule requests as classes of
 * public get/set auto-properties with no logic. Most pair OFF_Id with an employee or record id.
 * The tax save shape wraps an EmployeeProgressiveTax model, while the schedule save shape lists
 * every schedule field directly.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Registers;

namespace Cyritia.Main.Api.Model.Parameters.Registers.Employees
{
    //--------------------------------------------EmployeeProgressiveTax--------------------------------------------  
    public class EmployeeProgressiveTaxSearchParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
    }
    public class EmployeeProgressiveTaxGetNewParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
    }

    public class EmployeeProgressiveTaxSaveParameter
    {
        public EmployeeProgressiveTax mod { get; set; }
        /// <summary>
        /// The employee id is carried beside the wrapped model, and there is no OFF_Id. mod is null
        /// until assigned.
        /// </summary>
        public int EPT_EMP_Id { get; set; }
    }
    public class EmployeeProgressiveTaxCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EPT_Id { get; set; }
    }
    public class EmployeeProgressiveTaxDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EPT_Id { get; set; }
    }
    public class EmployeeProgressiveTaxGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int EPT_Id { get; set; }
    }
    public class EmployeeProgressiveTaxChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class EmployeeProgressiveTaxSetActiveParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// SetActive and ChangeOrder are keyed by SPT_Id rather than the EPT_Id used by the other
        /// tax shapes, so code filling them must set SPT_Id.
        /// </summary>
        public int SPT_Id { get; set; }
        public bool SPT_Active { get; set; }
    }
    public class EmployeeProgressiveTaxChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int SPT_Id { get; set; }
        public bool Up { get; set; }
    }


    //--------------------------------------------EmployeeSchedule-------------------------------------------- 
    public class EmployeeScheduleGetAllForEmployeeParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
    }


    public class EmployeeScheduleSaveParameter
    {
        public int OFF_Id { get; set; }
        public int SCH_Id { get; set; }
        public int SCH_EMP_Id { get; set; }
        /// <summary>
        /// SCH_Weekday is a plain int with no range check here. Unset, it is 0.
        /// </summary>
        public int SCH_Weekday { get; set; }
        public NodaTime.LocalTime SCH_StartWork { get; set; }
        public NodaTime.LocalTime SCH_EndWork { get; set; }
        /// <summary>
        /// The lunch bounds are nullable, so a schedule can carry no lunch. The work bounds are not
        /// nullable and hold midnight, LocalTime's default, when unset.
        /// </summary>
        public NodaTime.LocalTime? SCH_StartLunch { get; set; }
        public NodaTime.LocalTime? SCH_EndLunch { get; set; }
    }

    public class EmployeeScheduleDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SCH_Id { get; set; }
    }
}
