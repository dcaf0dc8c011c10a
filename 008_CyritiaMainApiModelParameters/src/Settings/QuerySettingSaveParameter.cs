using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole query setting to store; scope comes from the model.
	/// </summary>
	public class QuerySettingSaveParameter
	{
		public Query mod { get; set; }
	}
}
