/*
 * Holds an OFF_Id, a HOL_Id and an Up flag, defaulting to 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HolidayChangeOrderParameter
    {
        public int OFF_Id { get; set; }

        public int HOL_Id { get; set; }

        public bool Up { get; set; }
    }
}
