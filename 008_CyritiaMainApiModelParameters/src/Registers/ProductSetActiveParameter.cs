/*
 * Holds an OFF_Id, a PRO_Id and a PRO_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ProductSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int PRO_Id { get; set; }
        
        public bool PRO_Active { get; set; }
    }
}
