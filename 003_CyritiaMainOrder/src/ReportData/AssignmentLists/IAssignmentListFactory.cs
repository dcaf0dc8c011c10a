/*
 * Creates assignment lists from an OFF_Id, a stored model or an existing template list.
 */
namespace Cyritia.Main.Order.ReportData.AssignmentLists
{
	public interface IAssignmentListFactory
	{
		AssignmentList Create(int OFF_Id);
		AssignmentList Create(Model.AssignmentList model);
		AssignmentList Create(AssignmentList template);
	}
}
