/*
 * Holds an OFF_Id and a PRO_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ProductCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int PRO_Id { get; set; }
    }
}
