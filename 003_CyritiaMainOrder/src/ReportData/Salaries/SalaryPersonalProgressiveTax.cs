/*
 * One progressive-tax bracket on a salary header, with its range start, tax factor and computed
 * value. It is loaded from a child row and saved against the header's office and header ids.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.Salaries
{

	public class SalaryPersonalProgressiveTax : SalaryObject {
		public int SPP_Id;
		public decimal SPP_StartRange;
		public decimal SPP_ProgressiveTaxFactor;
		public decimal SPP_Value;

		public SalaryPersonalProgressiveTax(ISalary salaryDataAccess, SalaryPersonalInformation header) : base (salaryDataAccess, header) {
		}

		public SalaryPersonalProgressiveTax(ISalary salaryDataAccess, SalaryPersonalInformation header, DataRow dr) : base(salaryDataAccess, header) {
			LoadFromDB(dr);
		}

		/// <summary>
		/// All four columns are cast directly, so a DBNull in any of them throws.
		/// </summary>
		public void LoadFromDB(DataRow dr) {
			SPP_Id = (int) dr["SPP_Id"];
			SPP_StartRange = (decimal) dr["SPP_StartRange"];
			SPP_ProgressiveTaxFactor = (decimal) dr["SPP_ProgressiveTaxFactor"];
			SPP_Value = (decimal) dr["SPP_Value"];
		}

		[MethodAccess(ACL_AccessLevel.Modify)]
		public override bool SaveToDB() {
			// SPP_Id is not among the saved values; the row is written with the office id, the
			// header id and the three amounts.
			return _salaryDataAccess.SaveSPP(OFF_Id, this.SPI_Id,
				this.SPP_StartRange,
				this.SPP_ProgressiveTaxFactor,
				this.SPP_Value);
			}
	}
}
