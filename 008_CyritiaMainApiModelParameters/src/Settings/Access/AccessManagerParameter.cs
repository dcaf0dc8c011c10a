/*
 * Request shapes for user, user group and permission management. Nearly every shape scopes by
 * OFF_Id. The exceptions are UserGetServerApiPermissionsParameter, which takes only USR_Id, and
 * UserSaveParameter, which takes a whole User plus the changing user's id. Several write requests
 * carry a second user id (UpdatedBy, ChangedBy, DeletedBy) beside the target USR_Id, so the acting
 * user travels with each change. Group and user permission saves both send a List of Permission,
 * but they name that property with different capitalization.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Settings.AccessManager;

namespace Cyritia.Main.Api.Model.Parameters.Settings.Access
{
	public class AccessManagerGetAllUsersParameter
	{
		public int OFF_Id { get; set; }
	}

	public class AccessManagerGetAllGroupsParameter
	{
		public int OFF_Id { get; set; }
	}

	public class AccessManagerDeleteGroupParameter
	{
		public int OFF_Id { get; set; }
		public int UGR_Id { get; set; }
	}

	public class AccessManagerCheckDeleteGroupParameter
	{
		public int OFF_Id { get; set; }
		public int UGR_Id { get; set; }
	}

	public class UserGroupGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int UGR_Id { get; set; }
	}

	public class UserGroupSaveParameter
	{
		public int OFF_Id { get; set; }
		public int UGR_Id { get; set; }
		public string UGR_Name { get; set; }
		/// <summary>
		/// Both strings are null unless set; UGR_Id travels alongside them in the same save.
		/// </summary>
		public string UGR_Descr { get; set; }
	}

	public class UserGroupGetPermissionsParameter
	{
		public int OFF_Id { get; set; }
		public int UGR_Id { get; set; }
	}
    
	public class UserGroupSavePermissionsParameter
	{
		public int OFF_Id { get; set; }
		public int UGR_Id { get; set; }
		/// <summary>
		/// This property is capitalized as Permissions, while UserSavePermissionsParameter uses
		/// permissions, so the two shapes differ in that name.
		/// </summary>
		public List<Permission> Permissions { get; set; }
	}

	public class UserGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
	}

	public class UserGetAllByUserIdParameter
	{
		public int OFF_Id { get; set; }
		/// <summary>
		/// USR_UserId is a string, unlike the int USR_Id that the other user shapes take.
		/// </summary>
		public string USR_UserId { get; set; }
	}

	public class UserGetAllEmployeesParameter
	{
		public int OFF_Id { get; set; }
	}

	public class UserGetPermissionsParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
	}

	public class UserGetServerApiPermissionsParameter
	{
		/// <summary>
		/// Only USR_Id is carried here; there is no OFF_Id field.
		/// </summary>
		public int USR_Id { get; set; }
	}

	public class UserUpdatePasswordParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		/// <summary>
		/// USR_Id_UpdatedBy is separate from USR_Id, so the target and the acting user may be the
		/// same or differ.
		/// </summary>
		public int USR_Id_UpdatedBy { get; set; }
		public bool USR_RemoteAccess { get; set; }
		public string newPassword { get; set; }
	}
    
	public class UserSaveGroupMembershipsParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		/// <summary>
		/// An int array that is null unless set; a null array and an empty one are different values
		/// to whatever reads it.
		/// </summary>
		public int[] UGR_Ids { get; set; }
	}
    
	public class UserSavePermissionsParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		public List<Permission> permissions { get; set; }
	}

	public class UserSaveParameter
	{
		public int USR_Id_ChangedBy { get; set; }
		/// <summary>
		/// model is null unless set; this shape has no OFF_Id field, only the changing user's id
		/// beside the User.
		/// </summary>
		public User model { get; set; }
	}

	public class UserSetUserActiveParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		public bool USR_Active { get; set; }
		public int USR_Id_ChangedBy { get; set; }
	}

	public class UserSetUserBarredParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		public bool USR_Barred { get; set; }
		public int USR_Id_ChangedBy { get; set; }
	}

	public class UserGetUserHistoryParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
	}

	public class UserCheckDeleteUserParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		/// <summary>
		/// The check-delete and delete user shapes carry the same three ids.
		/// </summary>
		public int USR_Id_DeletedBy { get; set; }
	}

	public class UserDeleteUserParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		public int USR_Id_DeletedBy { get; set; }
	}
}
