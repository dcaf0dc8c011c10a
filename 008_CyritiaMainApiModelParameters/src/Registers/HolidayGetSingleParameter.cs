/*
 * Carries an OFF_Id together with a HOL_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HolidayGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int HOL_Id { get; set; }
    }
}
