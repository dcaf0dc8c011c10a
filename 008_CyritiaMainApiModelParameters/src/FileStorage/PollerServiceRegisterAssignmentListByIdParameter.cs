/*
 * Holds OFF_Id, FST_Id and FSF_Id as integers plus assignmentListId, typed as a string rather than
 * a number.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class PollerServiceRegisterAssignmentListByIdParameter
  {
    public int OFF_Id { get; set; }
    public int FST_Id { get; set; }
    public int FSF_Id { get; set; }
    public string assignmentListId { get; set; }
  }
}
