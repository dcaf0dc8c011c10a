/*
 * Carries an OFF_Id and a PRO_Id, both of which read 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ProductSetDefaultParameter
    {
        public int OFF_Id { get; set; }

        public int PRO_Id { get; set; }
    }
}
