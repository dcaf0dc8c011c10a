/*
 * Declares no members, so an instance carries no values at all.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Statistics
{
	public class ApiQueryForModelGenerationParameter
	{
	}
}
