/*
 * Holds the OFF_Id and COT_Id pair; either stays 0 if not set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int COT_Id { get; set; }
    }
}
