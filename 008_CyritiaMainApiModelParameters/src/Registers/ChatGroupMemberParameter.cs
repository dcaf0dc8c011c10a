/*
 * Request shapes for chat group member activation and deletion; each pairs OFF_Id with CGM_Id, and
 * the check-delete and delete shapes have identical fields.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
	public class ChatGroupMemberSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int CGM_Id { get; set; }
		public bool CGM_Active { get; set; }
	}

	public class ChatGroupMemberCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CGM_Id { get; set; }
	}

	public class ChatGroupMemberDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CGM_Id { get; set; }
	}
}
