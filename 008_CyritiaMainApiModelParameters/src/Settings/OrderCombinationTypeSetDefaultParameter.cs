namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one order combination type the default.
	/// </summary>
	public class OrderCombinationTypeSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int OCT_Id { get; set; }
	}
}
