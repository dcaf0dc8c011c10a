/*
 * Carries an OFF_Id and a MAS_Id, both of which read 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class MaterialSiteSetDefaultParameter
    {
        public int OFF_Id { get; set; }

        public int MAS_Id { get; set; }
    }
}
