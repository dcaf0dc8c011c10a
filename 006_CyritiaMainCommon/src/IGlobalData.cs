/*
 * Holds central state: the current account and its identity fields, the default office and
 * terminology, the office list, and UI settings such as design choice and startup form.
 * SetCurrentUser, ResetCurrentUser, SetUSR_Id and SetCustomerAiEnabled change this state.
 * Initialize, Clear and VerifyOfficeAndTerminologyDataLoaded manage its lifecycle.
 */
using Cyritia.Main.Common.Authentication;
using Cyritia.Main.Common.MessageBox;

namespace Cyritia.Main.Common
{
  public interface IGlobalData
  {
    /// <summary>
    /// The identity values are read-only here. They change through SetCurrentUser, ResetCurrentUser
    /// and SetUSR_Id rather than through property setters.
    /// </summary>
    ICyritiaAccount CurrentUser { get; }
    OfficeData DefaultOffice { get; }
    int DTT_Id_Default { get; }
    string EMP_FirstName { get; }
    int EMP_Id { get; }
    string EMP_LastName { get; }
    int EMP_OFF_Id { get; }
    IMessageboxDialogService MessageBox { get; set; }
    bool? ObservableCollectionExUseLockingOverride { get; set; }
    int OFF_Id_Default { get; }
    OfficeDataList Offices { get; }
    System.Guid USR_Guid { get; }
    int USR_Id { get; }
    string USR_UserId { get; }
    int WSE_Id { get; }
    bool UseNewDesign { get; set; }
    string OldDesignFeedback { get; set; }
    string StartupForm { get; set; }
    string CacheKeySafeMachineName { get; }
    public bool CUS_AIEnabled { get; }
    public void Clear();
    public OfficeData GetSimpleOffice(int OFF_Id);
    public void Initialize();
    public void ResetCurrentUser();
    public void SetCurrentUser(Cyritia.Main.Common.Authentication.ICyritiaAccount account);
    public void SetCustomerAiEnabled(bool value);
    public void SetUSR_Id(int USR_Id);
    public void VerifyOfficeAndTerminologyDataLoaded();
  }
}
