/*
 * Holds OFF_Id, SAA_Id, EMP_Id and a Connected flag that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementSaveEmployeesConnectedParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
    public int EMP_Id { get; set; }
    public bool Connected { get; set; }
}
