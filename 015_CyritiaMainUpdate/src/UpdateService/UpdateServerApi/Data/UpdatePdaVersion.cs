/*
 * Holds a version as major, minor and build numbers plus an optional second set, and any of the
 * six numbers may be absent.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class UpdatePdaVersion
    {
        public System.Nullable<int> Major { get; set; }
        public System.Nullable<int> Minor { get; set; }
        public System.Nullable<int> Build { get; set; }
        public System.Nullable<int> OptionalMajor { get; set; }
        public System.Nullable<int> OptionalMinor { get; set; }
        public System.Nullable<int> OptionalBuild { get; set; }
    }
}
