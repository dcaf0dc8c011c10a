/*
 * Holds the settings of one consignment type: a set of foreign ids, a lowest child count, an
 * optional minimum cost and many behaviour flags. LoadAsSearchResult reads the office, id, name
 * and the active and default flags. Load calls it and then reads every other loaded column. The
 * list of auto-consignment column control settings is only created empty here, and Load does not
 * fill it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;


using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model;

public class ConsignmentType : ModelBase
{
	public int CNT_Id { get; set; }
	public string CNT_Name { get; set; }
	public int CNT_REP_Id_FreightBill { get; set; }
	public int CNT_OSE_Id { get; set; }
	public int CNT_PCA_Id_FreightBill { get; set; }
	public int CNT_PCA_Id_PackageId { get; set; }
	public int CNT_DEL_Id_Template { get; set; }
	public int CNT_CUS_Id_DispatchingConsignment { get; set; }
	public int CNT_CCS_Id { get; set; }
	public int CNT_CCS_Id_Emission { get; set; }
	public int CNT_LowestChildCount { get; set; }
	public decimal? CNT_MinimumCost { get; set; }

	/// <summary>
	/// JsonIgnoreCondition.Never makes System.Text.Json always write this property, even when the
	/// serializer is set to skip default values such as false.
	/// </summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
	public bool CNT_Credit { get; set; }
	public bool CNT_Invoice { get; set; }
	public bool CNT_InvoiceInstead { get; set; }
	public bool CNT_CreateNewAddresses { get; set; }
	public bool CNT_UseCustomerPrice { get; set; }
	public bool CNT_SummarizeCustomerPrice { get; set; }
	public bool CNT_ConsignmentShipmentsShareUpdate { get; set; }
	public bool CNT_PropagateAddressChanges { get; set; }
	public bool CNT_ResetStatusOnUnconsign { get; set; }
	public bool CNT_AddStartAddressFromLatestVehicleDeliveryAddress { get; set; }

	public List<ConsignmentTypeAutoConsignmentColumnControlSetting> ConsignmentTypeAutoConsignmentColumnControlSettingsIncluded { get; set; }
	public int SortOrder { get; set; }

	/// <summary>
	/// A new type starts active, with CNT_Credit true and an empty settings list, so callers can
	/// add to the list without a null check.
	/// </summary>
	public ConsignmentType()
	{
		CNT_Name = string.Empty;
		CNT_Credit = true;
		IsActive = true;

		ConsignmentTypeAutoConsignmentColumnControlSettingsIncluded = new List<ConsignmentTypeAutoConsignmentColumnControlSetting>();
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CNT_Id = (int)dr["CNT_Id"];
		// ToString turns a DBNull name into an empty string instead of throwing, unlike the casts
		// used for most other fields.
		CNT_Name = dr["CNT_Name"].ToString();
		IsActive = (bool)dr["CNT_Active"];
		IsDefault = Convert.ToBoolean(dr["CNT_Default"]);
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);

		CNT_REP_Id_FreightBill = Util.CheckForNullInteger(dr["CNT_REP_Id_FreightBill"]);
		CNT_OSE_Id = Util.CheckForNullInteger(dr["CNT_OSE_Id"]);
		CNT_PCA_Id_FreightBill = Util.CheckForNullInteger(dr["CNT_PCA_Id_FreightBill"]);
		CNT_PCA_Id_PackageId = Util.CheckForNullInteger(dr["CNT_PCA_Id_PackageId"]);
		CNT_DEL_Id_Template = Util.CheckForNullInteger(dr["CNT_DEL_Id_Template"]);
		CNT_CUS_Id_DispatchingConsignment = Util.CheckForNullInteger(dr["CNT_CUS_Id_DispatchingConsignment"]);
		// CNT_CCS_Id is cast directly while its neighbours go through Util.CheckForNullInteger.
		// This column, and CNT_LowestChildCount below, must not be DBNull, or Load throws
		// InvalidCastException.
		CNT_CCS_Id = (int)dr["CNT_CCS_Id"];
		CNT_CCS_Id_Emission = Util.CheckForNullInteger(dr["CNT_CCS_Id_Emission"]);
		CNT_LowestChildCount = (int)dr["CNT_LowestChildCount"];
		// The nullable type lets the minimum cost be absent rather than zero.
		CNT_MinimumCost = Util.CheckForNullableDecimal(dr["CNT_MinimumCost"]);
		CNT_CreateNewAddresses = (bool)dr["CNT_CreateNewAddresses"];
		CNT_UseCustomerPrice = (bool)dr["CNT_UseCustomerPrice"];
		CNT_SummarizeCustomerPrice = (bool)dr["CNT_SummarizeCustomerPrice"];
		CNT_Credit = (bool)dr["CNT_Credit"];
		CNT_Invoice = (bool)dr["CNT_Invoice"];
		CNT_InvoiceInstead = (bool)dr["CNT_InvoiceInstead"];
		CNT_ConsignmentShipmentsShareUpdate = (bool)dr["CNT_ConsignmentShipmentsShareUpdate"];
		CNT_PropagateAddressChanges = (bool)dr["CNT_PropagateAddressChanges"];
		CNT_ResetStatusOnUnconsign = (bool)dr["CNT_ResetStatusOnUnconsign"];
		CNT_AddStartAddressFromLatestVehicleDeliveryAddress = (bool)dr["CNT_AddStartAddressFromLatestVehicleDeliveryAddress"];
	}
}
