/*
 * Carries OFF_Id, PAE_Id and a bool CCT_Active that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PriceAccountingTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int PAE_Id { get; set; }
        public bool CCT_Active { get; set; }
    }
}
