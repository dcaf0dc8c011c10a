/*
 * Loads a customer reference row into a cache item. The CRE_ properties hold contact details,
 * credentials, linked ids, order-date settings and a set of Allow and Show flags. The row
 * constructor calls Load, which forwards to LoadAsSearchResult, so either entry point yields the
 * same object. Inherited members take the id, the CRE_CUS_Id parent link, the name and the default
 * and active flags.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class CustomerReference : CacheItemModelBase
{
    public int CRE_MEG_Id { get; set; }
    public int CRE_REG_Id_WebOrder { get; set; }
    public int CRE_IOS_Id { get; set; }
    public int CRE_WSS_Id { get; set; }
    public int CRE_IFA_Id_From { get; set; }
    public int CRE_IFA_Id_To { get; set; }
    public string? CRE_EmailAddress { get; set; }
    public string? CRE_Password { get; set; }
    public byte[]? CRE_Salt { get; set; }
    public string? CRE_ExternalUsername { get; set; }
    public string? CRE_ExternalPassword { get; set; }
    public string? CRE_Phone { get; set; }
    public string? CRE_MobilePhone { get; set; }
    public string? CRE_AutomaticInternetOrderMessage { get; set; }
    public string? CRE_ExtraOrderConfirmationEmail { get; set; }
    /// <summary>
    /// Declared as int?, so unlike the int id properties above it this one can hold null. It is
    /// filled through Util.CheckForNullableInteger rather than the Util.CheckForNullInteger used
    /// for those ids.
    /// </summary>
    public int? CRE_NumberOfDaysToAddToDate { get; set; }
    public bool CRE_ManualOrderDate { get; set; }
    public bool CRE_AllowOrder { get; set; }
    public bool CRE_AllowCalculatePrice { get; set; }
    public bool CRE_AllowMultiOrder { get; set; }
    public bool CRE_AllowSearch { get; set; }
    public bool CRE_AllowAddresses { get; set; }
    public bool CRE_AllowChangeOrder { get; set; }
    public bool CRE_AllowInvoices { get; set; }
    public bool CRE_AllowPOD { get; set; }
    public bool CRE_AllowMap { get; set; }
    public bool CRE_AllowSettings { get; set; }
    public bool CRE_AllowUsers { get; set; }
    public bool CRE_AllowArrivingDeparting { get; set; }
    public bool CRE_ShowPrices { get; set; }
    public bool CRE_ShowOnlyReferenceDeliveries { get; set; }
    public Guid? CRE_Guid { get; set; }
    public bool CRE_PreferSMS { get; set; }
    public bool CRE_InetUser { get; set; }



    public CustomerReference() : base() { }

    public CustomerReference(DataRow dr) : base()
    {
        Load(dr);
    }

    /// <summary>
    /// Reads are by column name, so a missing column makes the DataRow indexer throw
    /// ArgumentException. The direct casts throw InvalidCastException on DBNull or on a value of
    /// another boxed type. Only the six id columns, CRE_Salt and CRE_NumberOfDaysToAddToDate go
    /// through Util helpers, so every string and bool column here must hold a value.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CRE_Id"];
        this.ParentId = (int)dr["CRE_CUS_Id"];
        this.CRE_MEG_Id = Util.CheckForNullInteger(dr["CRE_MEG_Id"]);
        this.CRE_REG_Id_WebOrder = Util.CheckForNullInteger(dr["CRE_REG_Id_WebOrder"]);
        this.CRE_IOS_Id = Util.CheckForNullInteger(dr["CRE_IOS_Id"]);
        this.CRE_WSS_Id = Util.CheckForNullInteger(dr["CRE_WSS_Id"]);
        this.CRE_IFA_Id_From = Util.CheckForNullInteger(dr["CRE_IFA_Id_From"]);
        this.CRE_IFA_Id_To = Util.CheckForNullInteger(dr["CRE_IFA_Id_To"]);
        this.Name = (string)dr["CRE_Name"];
        this.CRE_EmailAddress = (string)dr["CRE_EmailAddress"];
        this.CRE_Password = (string)dr["CRE_Password"];
        // The salt is read through Util.CheckForNullableByteArray into a byte[]? property, while
        // the password beside it is a plain string cast.
        this.CRE_Salt = Util.CheckForNullableByteArray(dr["CRE_Salt"]);
        this.CRE_ExternalUsername = (string)dr["CRE_ExternalUsername"];
        this.CRE_ExternalPassword = (string)dr["CRE_ExternalPassword"];
        this.CRE_Phone = (string)dr["CRE_Phone"];
        this.CRE_MobilePhone = (string)dr["CRE_MobilePhone"];
        this.CRE_AutomaticInternetOrderMessage = (string)dr["CRE_AutomaticInternetOrderMessage"];
        this.CRE_ExtraOrderConfirmationEmail = (string)dr["CRE_ExtraOrderConfirmationEmail"];
        this.CRE_NumberOfDaysToAddToDate = Util.CheckForNullableInteger(dr["CRE_NumberOfDaysToAddToDate"]);
        this.CRE_ManualOrderDate = (bool)dr["CRE_ManualOrderDate"];
        this.CRE_AllowOrder = (bool)dr["CRE_AllowOrder"];
        this.CRE_AllowCalculatePrice = (bool)dr["CRE_AllowCalculatePrice"];
        this.CRE_AllowMultiOrder = (bool)dr["CRE_AllowMultiOrder"];
        this.CRE_AllowSearch = (bool)dr["CRE_AllowSearch"];
        this.CRE_AllowAddresses = (bool)dr["CRE_AllowAddresses"];
        this.CRE_AllowChangeOrder = (bool)dr["CRE_AllowChangeOrder"];
        this.CRE_AllowInvoices = (bool)dr["CRE_AllowInvoices"];
        this.CRE_AllowPOD = (bool)dr["CRE_AllowPOD"];
        this.CRE_AllowMap = (bool)dr["CRE_AllowMap"];
        this.CRE_AllowSettings = (bool)dr["CRE_AllowSettings"];
        this.CRE_AllowUsers = (bool)dr["CRE_AllowUsers"];
        this.CRE_AllowArrivingDeparting = (bool)dr["CRE_AllowArrivingDeparting"];
        this.CRE_ShowOnlyReferenceDeliveries = (bool)dr["CRE_ShowOnlyReferenceDeliveries"];
        this.CRE_ShowPrices = (bool)dr["CRE_ShowPrices"];
        // CRE_Guid is not unboxed but converted to text and parsed, so the column's text form must
        // be a valid Guid, or Guid.Parse throws FormatException. Although the property is Guid?,
        // this path always assigns a value or throws.
        this.CRE_Guid = Guid.Parse((dr["CRE_Guid"]).ToString());
        this.CRE_PreferSMS = (bool)dr["CRE_PreferSMS"];
        this.CRE_InetUser = (bool)dr["CRE_InetUser"];
        this.IsDefault = (bool)dr["CRE_Default"];
        this.IsActive = (bool)dr["CRE_Active"];
    }

    /// <summary>
    /// Hides any inherited Load rather than overriding it, so only calls through a
    /// CustomerReference-typed reference run this forwarding.
    /// </summary>
    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
