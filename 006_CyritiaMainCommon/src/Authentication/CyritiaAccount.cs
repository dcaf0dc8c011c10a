/*
 * Read-only account data filled by AuthenticationLogic from the logon result. The internal setters
 * keep code outside this assembly from changing it.
 */
namespace Cyritia.Main.Common.Authentication
{
    public class CyritiaAccount : ICyritiaAccount
    {
        public int EMP_OFF_Id { get; internal set; }
        public int EMP_Id { get; internal set; }
        public string EMP_FirstName { get; internal set; }
        public string EMP_LastName { get; internal set; }
        public string EmployeeName
        {
            // The names are joined with one space even when one is missing. Example: first name
            // "Ann" and a null last name give "Ann ".
            get { return (EMP_FirstName + " " + EMP_LastName); }
        }

        public int WSE_Id { get; internal set; }
        public int USR_Id { get; internal set; }
        public Guid? USR_Guid { get; internal set; }
        public string USR_UserId { get; internal set; }
        public string UserPrincipalName { get; internal set; }
        public int OFF_Id { get; internal set; }
        public int DTT_Id { get; internal set; }
        public Model.Authentication.AuthenticationProvider AuthenticationProvider { get; internal set; }
        public bool IsCyritiaSupport { get; internal set; }
    }
}
