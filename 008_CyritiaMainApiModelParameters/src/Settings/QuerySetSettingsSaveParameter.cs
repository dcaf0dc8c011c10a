using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole query set settings to store; scope comes from the model.
	/// </summary>
	public class QuerySetSettingsSaveParameter
	{
		public QuerySet mod { get; set; }
	}
}
