/*
 * Holds per-user client settings: last used login, provider, office and terminology, plus
 * stay-logged-in and design flags. It also gives generic key-value access, where StoreSetting
 * takes strings and GetSetting returns object. OFF_Id and DTT_Id are read-only strings, separate
 * from the int LastUsed ids.
 */
using Cyritia.Main.Model.Authentication;

namespace Cyritia.Main.Common
{
  public interface IUserClientSettings
  {
    string OFF_Id { get; }
    string DTT_Id { get; }
    string LastUsedUserName { get; set; }
    string LastUsedUserPrincipalName { get; set; }
    bool StayLoggedIn { get; set; }
    AuthenticationProvider LastUsedAuthenticationProvider { get; set; }
    int LastUsedOfficeId { get; set; }
    int LastUsedTerminologyId { get; set; }
    bool UseNewDesign { get; set; }
    object GetSetting(string key);
    void StoreSetting(string key, string value);
    void Save();
  }
}
