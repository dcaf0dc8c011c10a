/*
 * Holds one refresh-token row with its user, ITP, IES, SES and PAI ids. Unlike the other models it
 * has no explicit base class and declares OFF_Id itself; the DataRow constructor calls Load, which
 * only delegates to LoadAsSearchResult, so both loads read every column.
 */
using Newtonsoft.Json;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model;

public class RefreshTokenIntegration
{
    #region Property(s)

    public int OFF_Id { get; set; }
    public int RTI_Id { get; set; }
    public int RTI_USR_Id { get; set; }
    public int RTI_ITP_Id { get; set; }
    public string RTI_RefreshToken { get; set; }
    public int RTI_IES_Id { get; set; }
    public int RTI_SES_Id { get; set; }
    public int RTI_PAI_Id { get; set; }

    #endregion Property(s)

    #region Constructor

    /// <summary>
    /// The parameterless constructor leaves RTI_RefreshToken null and every id zero.
    /// </summary>
    public RefreshTokenIntegration()
    {
    }
    public RefreshTokenIntegration(DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        RTI_Id = (int)dr["RTI_Id"];
        RTI_USR_Id = (int)dr["RTI_USR_Id"];
        RTI_ITP_Id = (int)dr["RTI_ITP_Id"];
        RTI_RefreshToken = Util.CheckForNullableString(dr["RTI_RefreshToken"]);
        RTI_IES_Id = Util.CheckForNullInteger(dr["RTI_IES_Id"]);
        RTI_SES_Id = Util.CheckForNullInteger(dr["RTI_SES_Id"]);
        RTI_PAI_Id = Util.CheckForNullInteger(dr["RTI_PAI_Id"]);
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }

    #endregion Constructor
}
