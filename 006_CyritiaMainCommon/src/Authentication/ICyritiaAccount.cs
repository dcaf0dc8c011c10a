using Cyritia.Main.Model.Authentication;
using System;

namespace Cyritia.Main.Common.Authentication
{
  public interface ICyritiaAccount
  {
    /// <summary>
    /// Set in the client-settings file.
    /// </summary>
    AuthenticationProvider AuthenticationProvider { get; }

    /// <summary>
    /// The Terminology assigned to the employee in office data. 
    /// </summary>
    int DTT_Id { get; }

    /// <summary>
    /// First name of the employee linked to the user.
    /// </summary>
    string EMP_FirstName { get; }

    /// <summary>
    /// PK if employee linked with user equals userid we use flag - users have to be assigned to an employee-address only for salary settlement
    /// </summary>
    int EMP_Id { get; }

    /// <summary>
    /// Last name of the employee linked to the user.
    /// </summary>
    string EMP_LastName { get; }

    /// <summary>
    /// Office of the employee. Not equal with current office.
    /// </summary>
    int EMP_OFF_Id { get; }

    /// <summary>
    /// Friendly name of a CYRITIA User.
    /// </summary>
    string EmployeeName { get; }

    /// <summary>Office of the user. If CYRITIA Support logs in to a remote office, this variable holds the office of the remote office.</summary>
    int OFF_Id { get; }

    /// <summary>
    /// Nullable here, while IGlobalData.USR_Guid is not; check for null before copying it across.
    /// </summary>
    Guid? USR_Guid { get; }
    int USR_Id { get; }

    /// <summary>
    /// CYRITIA username. Maximum 15 Letters. Not the email address. Use for Permission handling etc. 
    /// </summary>
    string USR_UserId { get; }

    /// <summary>
    /// The sign-in name, unlike the short USR_UserId.
    /// </summary>
    string UserPrincipalName { get; }

    int WSE_Id { get; }

    /// <summary>
    /// Some functions are disabled for CYRITIA.
    /// </summary>
    bool IsCyritiaSupport { get; }
  }
}
