/*
 * Groups system settings with a list of binary program installations; both start null.
 */
namespace Cyritia.Main.Model
{
    public class SimpleSystemAndBinaryProgramInstallationData : ModelBase
    {
        public SimpleSystemData System { get; set; }
        public List<SimpleBinaryProgramInstallationData> BinaryProgramInstallations { get; set; }
    }
}
