/*
 * Records pair a permission or a group with the list of model data changes recorded against it.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyritia.Main.Model.Settings.AccessManager
{
	public record PermissionChange(Permission Permission, List<ModelDataChange> Changes);

	public record GroupMembershipChange(Group Group, List<ModelDataChange> Changes);
}
