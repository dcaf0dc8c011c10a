using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole proof of delivery type to store; scope comes from the model.
	/// </summary>
	public class ProofOfDeliveryTypeSaveParameter
	{
		public PodType mod { get; set; }
	}
}
