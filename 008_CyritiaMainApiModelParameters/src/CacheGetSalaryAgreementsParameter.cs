/*
 * Carries two settable integer properties, OFF_Id and SAA_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSalaryAgreementsParameter
    {
        public int OFF_Id { get; set; }
        public int SAA_Id { get; set; }
    }
}
