/*
 * Carries three integer ids, OFF_Id, ACL_Id and AOB_Id, behind IK2PermissionSet. The parameterless
 * constructor leaves all three at 0, and the other sets them in one call.
 */
namespace Cyritia.Main.Model
{
    public class K2PermissionSet : IK2PermissionSet
    {

        #region PROPERTIES

        public int OFF_Id { get; set; }

        public int ACL_Id { get; set; }

        public int AOB_Id { get; set; }

        #endregion

        #region METHODS

        public K2PermissionSet()
        {
        }

        public K2PermissionSet(int oFF_Id, int aCL_Id, int aOB_Id)
        {
            OFF_Id = oFF_Id;
            ACL_Id = aCL_Id;
            AOB_Id = aOB_Id;
        }
        #endregion
    }
}
