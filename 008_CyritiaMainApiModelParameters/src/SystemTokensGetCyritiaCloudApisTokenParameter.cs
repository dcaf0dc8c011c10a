namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving Cyritia Cloud Apis token.
/// </summary>
public class SystemTokensGetCyritiaCloudApisTokenParameter
{
}
