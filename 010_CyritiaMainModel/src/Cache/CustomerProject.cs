/*
 * Maps one customer project data row into a cache item. The row constructor calls Load, which only
 * forwards to LoadAsSearchResult, so both paths fill the same members from the same columns. The
 * id, the CPR_CUS_Id parent link, name, code and the default and active flags go into members
 * inherited from CacheItemModelBase. The remaining columns go into the CPR_ properties declared
 * here. Every read is by column name, so the row must carry each listed column; a missing one
 * makes the DataRow indexer throw ArgumentException.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class CustomerProject : CacheItemModelBase
{
    public int CPR_PLI_Id { get; set; }
    public int CPR_COU_Id { get; set; }
    public int CPR_CII_Id { get; set; }
    public int CPR_IPC_Id { get; set; }
    public int CPR_ITS_Id { get; set; }
    public string? CPR_Descr { get; set; }
    public string? CPR_Company { get; set; }
    public string? CPR_AddrLine1 { get; set; }
    public string? CPR_AddrLine2 { get; set; }
    public string? CPR_AddrLine3 { get; set; }
    public string? CPR_Street { get; set; }
    public string? CPR_StreetNo { get; set; }
    public string? CPR_ZipCode { get; set; }
    public string? CPR_City { get; set; }
    public string? CPR_State { get; set; }
    public string? CPR_EntreCode { get; set; }
    public string? CPR_Phone1 { get; set; }
    public string? CPR_Phone2 { get; set; }
    public string? CPR_FaxNo { get; set; }
    public string? CPR_EmailAddress { get; set; }
    public string? CPR_InvRef { get; set; }


    public CustomerProject() : base() { }

    public CustomerProject(DataRow dr) : base()
    {
        Load(dr);
    }

    /// <summary>
    /// Most columns are unboxed with a direct cast, so a DBNull or a value of another boxed type
    /// throws InvalidCastException. For example, a CPR_COU_Id stored as a long cannot be unboxed to
    /// int. Only CPR_PLI_Id, CPR_CII_Id, CPR_IPC_Id and CPR_ITS_Id go through
    /// Util.CheckForNullInteger instead.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CPR_Id"];
        this.ParentId = (int)dr["CPR_CUS_Id"];
        this.CPR_PLI_Id = Util.CheckForNullInteger(dr["CPR_PLI_Id"]);
        this.CPR_COU_Id = (int)dr["CPR_COU_Id"];
        this.CPR_CII_Id = Util.CheckForNullInteger(dr["CPR_CII_Id"]);
        this.CPR_IPC_Id = Util.CheckForNullInteger(dr["CPR_IPC_Id"]);
        this.CPR_ITS_Id = Util.CheckForNullInteger(dr["CPR_ITS_Id"]);
        Name = (string)dr["CPR_Name"];
        Code = (string)dr["CPR_Code"];
        this.CPR_Descr = (string)dr["CPR_Descr"];
        this.CPR_Company = (string)dr["CPR_Company"];
        this.CPR_AddrLine1 = (string)dr["CPR_AddrLine1"];
        this.CPR_AddrLine2 = (string)dr["CPR_AddrLine2"];
        this.CPR_AddrLine3 = (string)dr["CPR_AddrLine3"];
        this.CPR_Street = (string)dr["CPR_Street"];
        this.CPR_StreetNo = (string)dr["CPR_StreetNo"];
        this.CPR_ZipCode = (string)dr["CPR_ZipCode"];
        this.CPR_City = (string)dr["CPR_City"];
        this.CPR_State = (string)dr["CPR_State"];
        this.CPR_EntreCode = (string)dr["CPR_EntreCode"];
        this.CPR_Phone1 = (string)dr["CPR_Phone1"];
        this.CPR_Phone2 = (string)dr["CPR_Phone2"];
        this.CPR_FaxNo = (string)dr["CPR_FaxNo"];
        this.CPR_EmailAddress = (string)dr["CPR_EmailAddress"];
        this.CPR_InvRef = (string)dr["CPR_InvRef"];
        IsDefault = (bool)dr["CPR_Default"];
        IsActive = (bool)dr["CPR_Active"];
    }

    /// <summary>
    /// Because it is declared with new, this hides any inherited Load instead of overriding it. A
    /// call made through a CacheItemModelBase-typed reference therefore does not reach this
    /// forwarding.
    /// </summary>
    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
