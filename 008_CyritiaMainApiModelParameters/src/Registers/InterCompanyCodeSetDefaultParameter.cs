/*
 * Carries an OFF_Id and an ICC_Id, both of which read 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class InterCompanyCodeSetDefaultParameter
    {
        public int OFF_Id { get; set; }

        public int ICC_Id { get; set; }
    }
}
