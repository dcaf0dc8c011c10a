/*
 * Carries an OFF_Id and a HOL_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HolidayDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int HOL_Id { get; set; }
    }
}
