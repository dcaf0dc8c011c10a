/*
 * Holds only OFF_Id and, unlike the service-list alpha holder, has no direction flag.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
}
