/*
 * Holds one currency-extra line of a header: its tax code and name, the tax and extra rates, and
 * the amount in both standard and customer form. Load is public and casts every column directly. A
 * DBNull in any column throws InvalidCastException, and the fields assigned before it keep their
 * new values.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.SupplierBills;

public class HeaderCurrencyExtra
{
	public int OFF_Id;
	public int IHC_Id;
	public int IHC_INH_Id;
	public string TAX_Code;
	public string TAX_Name;
	public decimal IHC_TaxRate;
	public decimal IHC_CurrencyExtraRate;
	public decimal IHC_Amount_Standard;
	public decimal IHC_Amount_Customer;
	public HeaderCurrencyExtra()
	{

	}

	public HeaderCurrencyExtra(DataRow dr)
	{
		Load(dr);
	}
	public void Load(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		IHC_Id = (int)dr["IHC_Id"];
		IHC_INH_Id = (int)dr["IHC_INH_Id"];
		TAX_Code = (string)dr["TAX_Code"];
		TAX_Name = (string)dr["TAX_Name"];
		IHC_TaxRate = (decimal)dr["IHC_TaxRate"];
		IHC_CurrencyExtraRate = (decimal)dr["IHC_CurrencyExtraRate"];
		IHC_Amount_Standard = (decimal)dr["IHC_Amount_Standard"];
		IHC_Amount_Customer = (decimal)dr["IHC_Amount_Customer"];
	}
}
