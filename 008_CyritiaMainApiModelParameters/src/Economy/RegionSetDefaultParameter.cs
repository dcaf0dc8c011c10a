/*
 * Pairs OFF_Id with REG_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class RegionSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}
