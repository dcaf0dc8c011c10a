/*
 * Carries an OFF_Id and an ICC_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class InterCompanyCodeDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int ICC_Id { get; set; }
    }
}
