/*
 * Holds one fuel-extra line of a header, with the same shape as the currency-extra line. Every
 * column is cast directly, so DBNull throws InvalidCastException.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.SupplierBills;

public class HeaderFuelExtra
{
	public int OFF_Id;
	public int IHF_Id;
	public int IHF_INH_Id;
	public string TAX_Code;
	public string TAX_Name;
	public decimal IHF_TaxRate;
	public decimal IHF_FuelExtraRate;
	public decimal IHF_Amount_Standard;
	public decimal IHF_Amount_Customer;
	public HeaderFuelExtra()
	{

	}

	public HeaderFuelExtra(DataRow dr)
	{
		Load(dr);
	}
	public void Load(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		// This field is filled from the column "INH_Id", not from an "IHF_INH_Id" column.
		IHF_INH_Id = (int)dr["INH_Id"];
		IHF_Id = (int)dr["IHF_Id"];
		TAX_Code = (string)dr["TAX_Code"];
		TAX_Name = (string)dr["TAX_Name"];
		IHF_TaxRate = (decimal)dr["IHF_TaxRate"];
		IHF_FuelExtraRate = (decimal)dr["IHF_FuelExtraRate"];
		IHF_Amount_Standard = (decimal)dr["IHF_Amount_Standard"];
		IHF_Amount_Customer = (decimal)dr["IHF_Amount_Customer"];
	}
}
