/*
 * Carries an OFF_Id and a HOL_Id, both of which read 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HolidaySetDefaultParameter
    {
        public int OFF_Id { get; set; }

        public int HOL_Id { get; set; }
    }
}
