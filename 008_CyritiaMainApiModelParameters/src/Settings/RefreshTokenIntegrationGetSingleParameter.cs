namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one refresh token integration by its id.
	/// </summary>
	public class RefreshTokenIntegrationGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int RTI_Id { get; set; }
		public int USR_Id { get; set; }
		public int ITP_Id { get; set; }
		public int IES_Id { get; set; }
		public int SES_Id { get; set; }
		public int PAI_Id { get; set; }
	}
}
