/*
 * Maps a customer reference: a contact with login data, phone numbers, web order options and a set
 * of permission flags. The constructor turns on every Allow flag except CRE_AllowUsers, and sets
 * ShowPrices and PreferSMS on. LoadAsSearchResult reads ids, name and state flags. Load calls it
 * and then reads the remaining columns, while LoadWebReference reads only the web-order settings
 * and can run on its own. Default and active map onto the base class's IsDefault and IsActive.
 */
using Cyritia.Main.Utility;

using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model;

public class CustomerReference : ModelBase
{
	public int CRE_Id { get; set; }

	public int CRE_CUS_Id { get; set; }

	public int CRE_MEG_Id { get; set; }

	public int CRE_IOS_Id { get; set; }

	public int CRE_WSS_Id { get; set; }

	public int CRE_IFA_Id_From { get; set; }

	public int CRE_IFA_Id_To { get; set; }

	public int CRE_REG_Id_WebOrder { get; set; }

	public string CRE_Name { get; set; }

	public string CRE_EmailAddress { get; set; }

	/// <summary>
	/// Load fills this together with the hash algorithm name, iteration count and salt below; this
	/// class only carries them and does no hashing or checking.
	/// </summary>
	public string CRE_Password { get; set; }

	public string CRE_HashAlgorithmName { get; set; }

	public int CRE_HashIterations { get; set; }

	/// <summary>
	/// This stays null until Load runs, since the constructor does not set it; the Util helper
	/// decides what a DBNull column turns into.
	/// </summary>
	public byte[] CRE_Salt { get; set; }

	public string CRE_ExternalUsername { get; set; }

	public string CRE_ExternalPassword { get; set; }

	public string CRE_Phone { get; set; }

	public string CRE_MobilePhone { get; set; }

	public string CRE_AutomaticInternetOrderMessage { get; set; }

	public string CRE_ExtraOrderConfirmationEmail { get; set; }

	public int CRE_NumberOfDaysToAddToDate { get; set; }

	public bool CRE_ManualOrderDate { get; set; }

	/// <summary>
	/// Condition Never keeps the property in JSON output even when serializer options drop default
	/// values, so a false permission is still written as false.
	/// </summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowOrder { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowCalculatePrice { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowMultiOrder { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowSearch { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowAddresses { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowChangeOrder { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowInvoices { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowPOD { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowMap { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowSettings { get; set; }

	/// <summary>
	/// Like CRE_ShowOnlyReferenceDeliveries and CRE_InetUser, this has no JsonIgnore attribute, so
	/// an option such as WhenWritingDefault leaves it out when it is false.
	/// </summary>
	public bool CRE_AllowUsers { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_AllowArrivingDeparting { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_ShowPrices { get; set; }

	public bool CRE_ShowOnlyReferenceDeliveries { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CRE_PreferSMS { get; set; }

	public bool CRE_InetUser { get; set; }

	/// <summary>
	/// Both accessors go straight to IsDefault, so this and the base flag are one value.
	/// </summary>
	public bool CRE_Default
	{
		get { return IsDefault; }
		set { IsDefault = value; }
	}

	public bool CRE_Active
	{
		get { return IsActive; }
		set { IsActive = value; }
	}

	/// <summary>
	/// CRE_Salt, CRE_HashAlgorithmName and CRE_HashIterations are not set here, so they start as
	/// null, null and 0.
	/// </summary>
	public CustomerReference()
	{
		CRE_CUS_Id = 0;
		CRE_MEG_Id = 0;
		CRE_IOS_Id = 0;
		CRE_WSS_Id = 0;
		CRE_IFA_Id_From = 0;
		CRE_IFA_Id_To = 0;
		CRE_NumberOfDaysToAddToDate = 0;
		CRE_Name = "";
		CRE_EmailAddress = "";
		CRE_Password = "";
		CRE_ExternalUsername = "";
		CRE_ExternalPassword = "";
		CRE_Phone = "";
		CRE_MobilePhone = "";
		CRE_AutomaticInternetOrderMessage = "";
		CRE_ExtraOrderConfirmationEmail = "";
		CRE_ManualOrderDate = false;
		CRE_AllowOrder = true;
		CRE_AllowCalculatePrice = true;
		CRE_AllowMultiOrder = true;
		CRE_AllowSearch = true;
		CRE_AllowAddresses = true;
		CRE_AllowChangeOrder = true;
		CRE_AllowInvoices = true;
		CRE_AllowPOD = true;
		CRE_AllowMap = true;
		CRE_AllowSettings = true;
		CRE_AllowUsers = false;
		CRE_AllowArrivingDeparting = true;
		CRE_ShowOnlyReferenceDeliveries = false;
		CRE_ShowPrices = true;
		CRE_PreferSMS = true;
		CRE_Active = true;
	}

	/// <summary>
	/// Sets only what a result list shows; a reference loaded this way keeps the constructor
	/// defaults for permissions and contact data.
	/// </summary>
	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CRE_Id = (int)dr["CRE_Id"];
		CRE_CUS_Id = (int)dr["CRE_CUS_Id"];
		CRE_Name = (string)dr["CRE_Name"];
		CRE_InetUser = (bool)dr["CRE_InetUser"];
		CRE_Active = (bool)dr["CRE_Active"];
		CRE_Default = (bool)dr["CRE_Default"];
		IsDefault = (bool)dr["CRE_Default"];
	}

	/// <summary>
	/// Load does not read CRE_IFA_Id_From, CRE_IFA_Id_To or CRE_REG_Id_WebOrder; those come only
	/// from LoadWebReference.
	/// </summary>
	public void Load(DataRow dr)
	{
		// Office, ids, name and flags come from LoadAsSearchResult, so a column removed from that
		// method must then be read here instead.
		LoadAsSearchResult(dr);
		CRE_MEG_Id = Util.CheckForNullInteger(dr["CRE_MEG_Id"]);
		CRE_IOS_Id = Util.CheckForNullInteger(dr["CRE_IOS_Id"]);
		CRE_WSS_Id = Util.CheckForNullInteger(dr["CRE_WSS_Id"]);
		CRE_EmailAddress = (string)dr["CRE_EmailAddress"];
		CRE_Password = (string)dr["CRE_Password"];
		CRE_Salt = Util.CheckForNullableByteArray(dr["CRE_Salt"]);
		CRE_HashAlgorithmName = Util.CheckForNullString(dr["CRE_HashAlgorithmName"]);
		CRE_HashIterations = Util.CheckForNullInteger(dr["CRE_HashIterations"]);
		CRE_ExternalUsername = (string)dr["CRE_ExternalUsername"];
		CRE_ExternalPassword = (string)dr["CRE_ExternalPassword"];
		CRE_Phone = (string)dr["CRE_Phone"];
		CRE_MobilePhone = (string)dr["CRE_MobilePhone"];
		CRE_AutomaticInternetOrderMessage = (string)dr["CRE_AutomaticInternetOrderMessage"];
		CRE_ExtraOrderConfirmationEmail = (string)dr["CRE_ExtraOrderConfirmationEmail"];
		CRE_NumberOfDaysToAddToDate = Util.CheckForNullInteger(dr["CRE_NumberOfDaysToaddToDate"]);
		CRE_ManualOrderDate = (bool)dr["CRE_ManualOrderDate"];
		CRE_AllowOrder = (bool)dr["CRE_AllowOrder"];
		CRE_AllowCalculatePrice = (bool)dr["CRE_AllowCalculatePrice"];
		CRE_AllowMultiOrder = (bool)dr["CRE_AllowMultiOrder"];
		CRE_AllowSearch = (bool)dr["CRE_AllowSearch"];
		CRE_AllowAddresses = (bool)dr["CRE_AllowAddresses"];
		CRE_AllowChangeOrder = (bool)dr["CRE_AllowChangeOrder"];
		CRE_AllowInvoices = (bool)dr["CRE_AllowInvoices"];
		CRE_AllowPOD = (bool)dr["CRE_AllowPOD"];
		CRE_AllowMap = (bool)dr["CRE_AllowMap"];
		CRE_AllowSettings = (bool)dr["CRE_AllowSettings"];
		CRE_AllowUsers = (bool)dr["CRE_AllowUsers"];
		CRE_ShowOnlyReferenceDeliveries = (bool)dr["CRE_ShowOnlyReferenceDeliveries"];
		CRE_AllowArrivingDeparting = (bool)dr["CRE_AllowArrivingDeparting"];
		CRE_ShowPrices = (bool)dr["CRE_ShowPrices"];
		CRE_PreferSMS = (bool)dr["CRE_PreferSMS"];
		CRE_InetUser = (bool)dr["CRE_InetUser"];
	}

	/// <summary>
	/// Reads only the web-order settings plus the IFA and REG ids; it does not call
	/// LoadAsSearchResult, so office, id and name keep their current values.
	/// </summary>
	public void LoadWebReference(DataRow dr)
	{
		// ToString turns a DBNull message into an empty string here, where the cast in Load would
		// throw.
		CRE_AutomaticInternetOrderMessage = dr["CRE_AutomaticInternetOrderMessage"].ToString();
		CRE_NumberOfDaysToAddToDate = Util.CheckForNullInteger(dr["CRE_NumberOfDaysToAddToDate"]);
		CRE_ManualOrderDate = (bool)dr["CRE_ManualOrderDate"];
		CRE_IFA_Id_From = Util.CheckForNullInteger(dr["CRE_IFA_Id_From"]);
		CRE_IFA_Id_To = Util.CheckForNullInteger(dr["CRE_IFA_Id_To"]);
		CRE_REG_Id_WebOrder = Util.CheckForNullInteger(dr["CRE_REG_Id_WebOrder"]);
	}
}
