using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IRefreshTokenIntegration
{
    /// <summary>
    /// Declares fetching and deleting a RefreshTokenIntegration, and saving one from loose values
    /// including the refreshToken string. Fetch and save both take the same group of ids.
    /// </summary>
    RefreshTokenIntegration GetSingle(int OFF_Id, int RTI_Id, int USR_Id, int ITP_Id, int IES_Id, int SES_Id, int PAI_Id);
    /// <summary>
    /// Save returns an int, and the token travels as a plain string parameter.
    /// </summary>
    int Save(int OFF_Id, int RTI_Id, int USR_Id, int ITP_Id, string refreshToken, int IES_Id, int SES_Id, int PAI_Id);
    bool Delete(int OFF_Id, int RTI_Id);

    
}
