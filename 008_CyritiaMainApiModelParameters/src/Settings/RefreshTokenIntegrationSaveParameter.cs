namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole refresh token integration to store; scope comes from the model.
	/// </summary>
	public class RefreshTokenIntegrationSaveParameter
	{
		public int OFF_Id { get; set; }
		public int RTI_Id { get; set; }
		public int USR_Id { get; set; }
		public int ITP_Id { get; set; }
		public string refreshToken { get; set; }
		public int IES_Id { get; set; }
		public int SES_Id { get; set; }
		public int PAI_Id { get; set; }
	}
}
