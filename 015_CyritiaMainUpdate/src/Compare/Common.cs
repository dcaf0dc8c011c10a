using Microsoft.SqlServer.Dac;

namespace Cyritia.Main.Update.Compare
{
    /// <summary>
    /// Deploy options shared by the schema deploys: the product's own objects are brought up to
    /// the package through DeploymentFilter, and objects the package lacks, users, logins and
    /// rights are left as they are.
    /// </summary>
    public static class Common
    {
        public static DacDeployOptions GetDeployOptionsGeneralObjects()
        {
            return new DacDeployOptions
            {
                AdditionalDeploymentContributors = "Cyritia.Main.Update.DeploymentFilterContributor",
                DropObjectsNotInSource = false,
                BlockOnPossibleDataLoss = false,
                ExcludeObjectTypes = new[] { ObjectType.Users, ObjectType.Logins, ObjectType.RoleMembership, ObjectType.Permissions }
            };
        }

        public static PublishOptions GetPublishOptionsGeneralObjects()
        {
            return new PublishOptions
            {
                DeployOptions = GetDeployOptionsGeneralObjects(),
                GenerateDeploymentScript = true
            };
        }
    }
}
