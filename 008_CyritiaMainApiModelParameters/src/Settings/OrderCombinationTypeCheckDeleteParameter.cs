namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one order combination type may be deleted; changes nothing.
	/// </summary>
	public class OrderCombinationTypeCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int OCT_Id { get; set; }
	}
}
