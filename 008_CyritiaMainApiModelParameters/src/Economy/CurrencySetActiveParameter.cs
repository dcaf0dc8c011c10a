/*
 * Carries OFF_Id, CUR_Id and a CUR_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencySetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id { get; set; }
        public bool CUR_Active { get; set; }
    }
}
