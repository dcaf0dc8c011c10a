/*
 * One work-type line on a salary header, holding name, hours, salary factor and value. It is
 * loaded from a child row whose IDENTIFIER is WORKTYPE and saved against the header's office and
 * header ids.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.Salaries {

	public class SalaryPersonalWorktype : SalaryObject {
		public int SPW_Id;
		public string SPW_Name;
		public decimal SPW_Hours;
		public decimal SPW_SalaryFactor;
		public decimal SPW_Value;
		public DateTime SPW_HoursDT;

		public SalaryPersonalWorktype(ISalary salaryDataAccess, SalaryPersonalInformation header) : base (salaryDataAccess, header) {
		}

		public SalaryPersonalWorktype(ISalary salaryDataAccess, SalaryPersonalInformation header, DataRow dr) : base(salaryDataAccess, header) {
			LoadFromDB(dr);
		}
		
		/// <summary>
		/// All six columns are cast directly, so a DBNull in any of them throws
		/// InvalidCastException.
		/// </summary>
		public void LoadFromDB(DataRow dr) {
			SPW_Id = (int) dr["SPW_Id"];
			SPW_Name = (string) dr["SPW_Name"];
			SPW_Hours = (decimal) dr["SPW_Hours"];
			SPW_SalaryFactor = (decimal) dr["SPW_SalaryFactor"];
			SPW_Value = (decimal) dr["SPW_Value"];
			SPW_HoursDT = (DateTime) dr["SPW_HoursDT"];
		}

		[MethodAccess(ACL_AccessLevel.Modify)]
		public override bool SaveToDB() {
			// Only the name, hours, factor and value are sent, along with the office and header
			// ids; SPW_Id and SPW_HoursDT are read from the row but not saved.
			return _salaryDataAccess.SaveSPW(OFF_Id, SPI_Id, SPW_Name, SPW_Hours, SPW_SalaryFactor, SPW_Value);
		}
	}
}
