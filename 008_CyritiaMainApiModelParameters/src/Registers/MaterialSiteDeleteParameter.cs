/*
 * Carries an OFF_Id and a MAS_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class MaterialSiteDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int MAS_Id { get; set; }
    }
}
