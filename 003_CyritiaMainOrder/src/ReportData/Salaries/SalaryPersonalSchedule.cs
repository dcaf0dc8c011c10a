/*
 * One weekday of an employee's working schedule under a salary header, holding start, end and
 * lunch length. TotalTime derives the net hours that decide whether LoadScheduleData marks the day
 * as a workday.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using NodaTime;

namespace Cyritia.Main.Order.ReportData.Salaries {
	public class SalaryPersonalSchedule : SalaryObject {
		public int SPS_Weekday;
		public LocalTime? SPS_StartWork;
		public LocalTime? SPS_EndWork;
		public decimal SPS_LunchHours;
		public bool SPS_Generated;
		public bool Workday;
		public decimal TotalTime {
			get {
				if (!SPS_EndWork.HasValue || !SPS_StartWork.HasValue) return 0M;
				Period d = LocalTime.Subtract(SPS_EndWork.Value, SPS_StartWork.Value);
				// Net hours are hours plus minutes/60 minus lunch, e.g. 08:30 to 16:45 with 0.5
				// lunch gives 8 + 15/60 - 0.5 = 7.75. Seconds are dropped, and a missing time
				// gives 0.
				return d.Hours + d.Minutes/60M - SPS_LunchHours;
			}
		}
		public SalaryPersonalSchedule(ISalary salaryDataAccess, SalaryPersonalInformation header) : base (salaryDataAccess, header) {
		}		
		[MethodAccess(ACL_AccessLevel.Modify)]
		public override bool SaveToDB() {
			return _salaryDataAccess.SaveSPS(OFF_Id, this.SPI_Id,
				this.SPS_Weekday,
				this.SPS_StartWork,
				this.SPS_EndWork,
				this.SPS_LunchHours,
				this.SPS_Generated);	
		}
	}
}
