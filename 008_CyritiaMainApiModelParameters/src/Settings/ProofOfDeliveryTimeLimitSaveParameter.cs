using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole proof of delivery time limit to store; scope comes from the model.
	/// </summary>
	public class ProofOfDeliveryTimeLimitSaveParameter
	{
		public PodTimeLimit mod { get; set; }
	}
}
