using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole order combination type to store; scope comes from the model.
	/// </summary>
	public class OrderCombinationTypeSaveParameter
	{
		public OrderCombinationType mod { get; set; }
	}
}
