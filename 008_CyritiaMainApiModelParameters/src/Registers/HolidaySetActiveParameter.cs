/*
 * Holds an OFF_Id, a HOL_Id and a HOL_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HolidaySetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int HOL_Id { get; set; }

        public bool HOL_Active { get; set; }
    }
}
