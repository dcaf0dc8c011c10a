/*
 * Holds one notification preference record built from a DataRow, with defaults set by the
 * constructor for new records. LoadAsSearchResult reads only the key and reference ids. Load calls
 * it first and then reads the report ids, flags and address, so a full row needs every column of
 * both. Columns read by direct cast must be non-null in the row, while those passed through
 * Util.CheckForNullInteger may be null. The selection list starts empty and neither load method
 * fills it.
 */
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model;

public class NotificationPreference : ModelBase
{
	#region Properties

	public int NOP_Id { get; set; }
	public int NOP_CUS_Id { get; set; }
	public int NOP_CPR_Id { get; set; }
	public int NOP_CRE_Id { get; set; }
	public int NOP_HSE_Id { get; set; }
	public int NOP_NOT_Id { get; set; }
	public int NOP_REP_Id { get; set; }
	public int NOP_REP_Id_FreightBill { get; set; }
	public int NOP_REP_Id_PackageLabel { get; set; }
	/// <summary>
	/// JsonIgnoreCondition.Never makes System.Text.Json write this property even when a global
	/// ignore setting, such as skipping default values, would otherwise drop it.
	/// </summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public int NOP_NOE_Id { get; set; }
	public int NOP_MET_Id { get; set; }
	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public int NOP_NOG_Id { get; set; }
	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool NOP_AvailOrderReception { get; set; }
	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool NOP_AvailInternet { get; set; }
	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool NOP_AvailEDI { get; set; }
	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool NOP_TriggeredByPayer { get; set; }
	public bool NOP_TriggeredBySender { get; set; }
	public bool NOP_TriggeredByReceiver { get; set; }
	public bool NOP_AttachFreightBill { get; set; }
	public bool NOP_AttachPackageLabels { get; set; }
	public string NOP_Address { get; set; }
	public List<NotificationPreferenceSelection> NotificationPreferenceSelections { get; set; }

	#endregion


	#region Constructors		

	/// <summary>
	/// NOP_Id, NOP_TriggeredBySender and NOP_TriggeredByReceiver are not set here and keep the C#
	/// defaults of 0 and false.
	/// </summary>
	public NotificationPreference()
	{
		this.NOP_CUS_Id = 0;
		this.NOP_CPR_Id = 0;
		this.NOP_CRE_Id = 0;
		this.NOP_HSE_Id = 0;
		this.NOP_NOT_Id = 0;
		this.NOP_REP_Id = 0;
		this.NOP_REP_Id_FreightBill = 0;
		this.NOP_REP_Id_PackageLabel = 0;
		this.NOP_NOE_Id = 1; // default value
		this.NOP_NOG_Id = 1; // default value
		this.NOP_MET_Id = 0;
		this.NOP_AvailOrderReception = true;
		this.NOP_AvailInternet = true;
		this.NOP_AvailEDI = true;
		this.NOP_TriggeredByPayer = true;
		this.NOP_AttachFreightBill = false;
		this.NOP_AttachPackageLabels = false;
		this.NOP_Address = "";
		this.NotificationPreferenceSelections = new List<NotificationPreferenceSelection>();

	}

	#endregion


	#region Load methods		

	/// <summary>
	/// OFF_Id is inherited from ModelBase. A DBNull in OFF_Id, NOP_Id, NOP_NOG_Id or NOP_NOE_Id
	/// makes the int cast throw InvalidCastException.
	/// </summary>
	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		NOP_Id = (int)dr["NOP_Id"];
		NOP_CUS_Id = Util.CheckForNullInteger(dr["NOP_CUS_Id"]);
		NOP_CPR_Id = Util.CheckForNullInteger(dr["NOP_CPR_Id"]);
		NOP_CRE_Id = Util.CheckForNullInteger(dr["NOP_CRE_Id"]);
		NOP_HSE_Id = Util.CheckForNullInteger(dr["NOP_HSE_Id"]);
		NOP_NOT_Id = Util.CheckForNullInteger(dr["NOP_NOT_Id"]);
		NOP_NOG_Id = (int)dr["NOP_NOG_Id"];
		NOP_NOE_Id = (int)dr["NOP_NOE_Id"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		NOP_REP_Id = Util.CheckForNullInteger(dr["NOP_REP_Id"]);
		NOP_REP_Id_FreightBill = Util.CheckForNullInteger(dr["NOP_REP_Id_FreightBill"]);
		NOP_REP_Id_PackageLabel = Util.CheckForNullInteger(dr["NOP_REP_Id_PackageLabel"]);
		NOP_MET_Id = Util.CheckForNullInteger(dr["NOP_MET_Id"]);
		// These bool casts and the string cast for NOP_Address throw InvalidCastException on
		// DBNull, so these columns must hold values.
		NOP_AttachFreightBill = (bool)dr["NOP_AttachFreightBill"];
		NOP_AttachPackageLabels = (bool)dr["NOP_AttachPackageLabels"];
		NOP_AvailOrderReception = (bool)dr["NOP_AvailOrderReception"];
		NOP_AvailInternet = (bool)dr["NOP_AvailInternet"];
		NOP_AvailEDI = (bool)dr["NOP_AvailEDI"];
		NOP_TriggeredByPayer = (bool)dr["NOP_TriggeredByPayer"];
		NOP_TriggeredBySender = (bool)dr["NOP_TriggeredBySender"];
		NOP_TriggeredByReceiver = (bool)dr["NOP_TriggeredByReceiver"];
		NOP_Address = (string)dr["NOP_Address"];
	}
	#endregion
}
