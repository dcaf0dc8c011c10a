namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank order combination type prepared for the OFF_Id scope.
	/// </summary>
	public class OrderCombinationTypeGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
