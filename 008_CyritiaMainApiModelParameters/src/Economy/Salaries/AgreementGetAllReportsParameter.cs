/*
 * A plain property bag holding one settable integer, OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries
{
    public class AgreementGetAllReportsParameter
    {
        public int OFF_Id { get; set; }
    }
}
