namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one order combination type active or inactive.
	/// </summary>
	public class OrderCombinationTypeSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int OCT_Id { get; set; }
		public bool OCT_Active { get; set; }
	}
}
