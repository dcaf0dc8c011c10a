/*
 * Holds one employee's salary header for a pay period. It carries the agreement factors, the
 * computed salary components and totals, employee and period details, and lists of child rows. An
 * instance is rebuilt from a stored row, or created empty for an office id and filled by
 * LoadEmployeeData, LoadAgreementData and LoadScheduleData. LoadAgreementData divides the base
 * salary that LoadEmployeeData sets, so that order matters. AddData sorts child rows into the
 * lists by their IDENTIFIER column, and each child gets this object as its header. SaveToDB writes
 * the header and keeps the id the data layer returns.
 */
using System;
using System.Collections;
using System.Data;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.ReportData.SalaryAgreements;
using NodaTime;


namespace Cyritia.Main.Order.ReportData.Salaries {

	public class SalaryPersonalInformation : SalaryObject {
		
		protected readonly ISalaryPersonalProgressiveTaxFactory _salaryPersonalProgressiveTaxFactory;
		protected readonly ISalaryPersonalCommissionFactory _salaryPersonalCommissionFactory;
		protected readonly ISalaryPersonalAddTimeFactory _salaryPersonalAddTimeFactory;
		protected readonly ISalaryWeeklyOvertimeFactory _salaryWeeklyOvertimeFactory;
		protected readonly ISalaryPersonalWorktypeFactory _salaryPersonalWorktypeFactory;
		protected readonly ISalaryRowFactory _salaryRowFactory;
		protected readonly ISalaryPersonalScheduleFactory _salaryPersonalScheduleFactory;
		protected readonly IEmployeeProgressiveTaxFactory _employeeProgressiveTaxFactory;
		protected readonly IWorkingSessionFactory _salariesWorkingSessionFactory;
		protected readonly ICyritiaLogger _cyritiaLogger;
		/// <summary>
		/// Office id, fixed by either constructor and returned by the OFF_Id override.
		/// </summary>
		private int _OFF_Id;
		/// <summary>
		/// Header id, read from the row on loaded instances; on an instance built for an office id
		/// it stays zero until SaveToDB stores the id that SaveSPI returns.
		/// </summary>
		private int _SPI_Id;

		public int SPI_SAP_Id;
		public int SPI_EMP_Id;
		public int SPI_SAA_Id;
		public string SPI_Info = "";
		public string SPI_AgreementName = "";
		public decimal SPI_AgreementMonthHours;
		public decimal SPI_AgreementOverTimeFactor;
		public decimal SPI_AgreementUnderTimeFactor;
		public decimal SPI_AgreementPensionFactor;
		public decimal SPI_AgreementUnemploymentFactor;
		public decimal SPI_MaxNormalHours;
		public decimal SPI_GeneratedIncome;
		public decimal SPI_DeliveryCount;
		public decimal SPI_HourSalary;
		public decimal SPI_BaseSalary;
		public decimal SPI_BalancedOverTime;
		public decimal SPI_BalancedUnderTime;
		public decimal SPI_OverTimeValue;
		public decimal SPI_UnderTimeValue;
		public decimal SPI_PensionFee;
		public decimal SPI_UnemploymentFee;
		public decimal SPI_BonusCompensation;
		public decimal SPI_BonusCompHours;
		public decimal SPI_BonusCompValue;
		public decimal SPI_WorkTypesValue;
		public decimal SPI_AddTimeValue;
		public decimal SPI_CommissionValue;
		public decimal SPI_ProgressiveTaxValue;
		public decimal SPI_GrossSalary;
		public decimal SPI_TaxAdjustment;
		public decimal SPI_NetSalary;
		public string EMP_FirstName;
		public string EMP_LastName;
		public string EMP_PersonalNo;
		public LocalDate EMP_EmployedDate;
		public string EMP_EmpNo;
		public string EMP_CallNo;
		public LocalDate SAP_StartDate;
		public LocalDate SAP_EndDate;
		public string SPI_BalancedOverTimeVC;
		public string SPI_BalancedUnderTimeVC;
		public string SPI_BonusCompHoursVC;
		/// <summary>
		/// Both are captured once when the instance is constructed and are not re-read on later
		/// access.
		/// </summary>
		public System.DateTime Today = Time.Today;
		public System.DateTime Now = Time.Now;
		public System.DateTime SPI_BalancedOverTimeDT;
		public System.DateTime SPI_BalancedUnderTimeDT;
		public System.DateTime SPI_BonusCompHoursDT;
		/// <summary>
		/// Child rows appended by AddData, one list per IDENTIFIER; none of these lists is cleared
		/// in this class, so repeated AddData calls accumulate.
		/// </summary>
		public ArrayList SPAs = new ArrayList();
		public ArrayList SWOs = new ArrayList();
		public ArrayList SPCs = new ArrayList();
		public ArrayList SPWs = new ArrayList();
		/// <summary>
		/// Exactly seven slots indexed by weekday 0 to 6; when LoadScheduleData returns true, every
		/// slot holds a day object.
		/// </summary>
		public SalaryPersonalSchedule[] SPSs = new SalaryPersonalSchedule[7];
		public ArrayList SARs = new ArrayList();
		public ArrayList SPPs = new ArrayList();
		/// <summary>
		/// Employee tax brackets filled by LoadEmployeeProgressiveTaxes, kept apart from SPPs,
		/// which AddData fills from PROGRESSIVETAX rows.
		/// </summary>
		public ArrayList EPTs = new ArrayList();
		public int AbsentDays;
		public ArrayList WorkingSessions = new ArrayList();
		/// <summary>
		/// Must be assigned by the caller before LoadAgreementData, LoadScheduleData or
		/// GetWorkType, because each of them dereferences it.
		/// </summary>
		public SalaryAgreement Agreement;
		public PeriodData PeriodInformation;
		public class PeriodData {
			public LocalDate SAP_StartDate;
			public LocalDate SAP_EndDate;
			public decimal SAP_NormalHours;

			public PeriodData() {
			}
		}
		
		public override int OFF_Id {
			get { return _OFF_Id; }
		}

		public override int SPI_Id {
			get { return _SPI_Id; }
		}

		/// <summary>
		/// Searches the agreement's work-type salaries one by one and returns the first entry whose
		/// SWS_WOT_Id matches, or null if none does, so callers must handle null.
		/// </summary>
		public SalaryWorktypeSalary GetWorkType(int WOT_Id) {
			foreach (SalaryWorktypeSalary swt in Agreement.SWSs) {
				if (swt.SWS_WOT_Id == WOT_Id) return swt;
			}
			return null;
		}

		public bool LoadAgreementData() {
			SPI_AgreementName = Agreement.SAA_Name;
			SPI_AgreementMonthHours = Agreement.SAA_MonthHours;
			SPI_AgreementOverTimeFactor = Agreement.SAA_OverTimeFactor;
			SPI_AgreementUnderTimeFactor = Agreement.SAA_UnderTimeFactor;
			SPI_AgreementPensionFactor = Agreement.SAA_PensionFactor;
			SPI_AgreementUnemploymentFactor = Agreement.SAA_UnemploymentFactor;
			// With an hourly agreement the base salary already is the hourly rate. Otherwise it is
			// a monthly amount spread over the agreement's month hours, e.g. 30000 / 160 = 187.5
			// per hour; zero month hours fall back to the base salary to avoid a division by zero.
			if (Agreement.SAA_HourSalaryAgreement) {
				SPI_HourSalary = SPI_BaseSalary;
			} else {
				if (SPI_AgreementMonthHours != 0) {
					SPI_HourSalary = SPI_BaseSalary/SPI_AgreementMonthHours;
				} else {
					SPI_HourSalary = SPI_BaseSalary;
				}
			}
			// Every salary detail of the agreement gets the hourly rate as its comparison factor,
			// so this has to run after SPI_HourSalary is final.
			foreach (SalaryDetail sad in Agreement.SADs) {
				sad.SetComparisonFactor(SPI_HourSalary);
			}
			return true;
		}
		
		public bool LoadEmployeeData() {
			DataSet ds = null;
			DataRow dr = null;
			
			// Reads the agreement id, base salary, bonus compensation and tax adjustment for
			// SPI_EMP_Id, which must be set first. Returns false on an empty result, on a zero
			// agreement id, or when a cast fails on a null column; exceptions are logged, not
			// rethrown.
			ds = _salaryDataAccess.GetEmployeeData(_OFF_Id, SPI_EMP_Id);
			if (Util.DataSetEmpty(ds)) return false;
			try {
				dr = ds.Tables[0].Rows[0];
				SPI_SAA_Id = Util.CheckForNullInteger(dr["SAA_Id"]);
				// SPI_SAA_Id keeps the zero just assigned, and the salary fields keep their
				// earlier values.
				if (SPI_SAA_Id == 0) return false;
				SPI_BaseSalary = (decimal) dr["EMP_Salary"];
				SPI_BonusCompensation = (decimal) dr["EMP_BonusCompensation"];
				SPI_TaxAdjustment = (decimal) dr["EMP_TaxAdjustment"];
				// Passes the current header id, which is still zero on an instance built for an
				// office id until SaveToDB has run.
				SPI_GeneratedIncome = _salaryDataAccess.GetGeneratedIncome(_OFF_Id, _SPI_Id);
				
				return true;
			} catch (System.Exception e) {
				_cyritiaLogger.LogError(e, "");
				return false;
			}
		}
		
		public bool LoadScheduleData() {
			int _cnt = 0;
			DataSet ds = null;
			SalaryPersonalSchedule sps = null;

			// Hourly agreements need no schedule: seven non-working placeholder days are made
			// without reading the database.
			if (Agreement.SAA_HourSalaryAgreement) {
				for (_cnt = 0; _cnt <= 6; _cnt++) {
					sps = _salaryPersonalScheduleFactory.Create(this);
					sps.SPS_Weekday = _cnt;
					sps.Workday = false;
					SPSs[sps.SPS_Weekday] = sps;
				}
				return true;
			}

			ds = _salaryDataAccess.GetEmployeeSchedule(_OFF_Id, SPI_EMP_Id);
			// daydata
			for (_cnt = 0; _cnt <= 6; _cnt++) SPSs[_cnt] = null;

			// The slots were emptied above, so weekdays without a row are still null after the row
			// loop and can be filled below. A null ds or a failing cast ends in the catch, which
			// can leave slots empty.
			try {
				if (ds.Tables[0].Rows.Count != 0) {
					//table 0 is days from ScheduleDagName or empty.
					foreach (DataRow dr in ds.Tables[0].Rows) {
						sps = _salaryPersonalScheduleFactory.Create(this);
						// The weekday is taken modulo 7, so 7 lands in slot 0 just as 0 does. A
						// negative value stays negative and fails on the array index, which the
						// catch turns into false. A later row for the same weekday replaces an
						// earlier one.
						sps.SPS_Weekday = ((int) dr["SCH_Weekday"])%7;
						sps.SPS_StartWork = Util.CheckForNullableLocalTime(dr["SCH_StartWork"]);
						sps.SPS_EndWork = Util.CheckForNullableLocalTime(dr["SCH_EndWork"]);
						var lunchStart = Util.CheckForNullableLocalTime(dr["SCH_StartLunch"]);
						var lunchEnd = Util.CheckForNullableLocalTime(dr["SCH_EndLunch"]);
						if (lunchStart.HasValue && lunchEnd.HasValue) {
							// Lunch length in hours comes from the two times, e.g. 12:00 to 12:30
							// gives 0.5; if either time is missing, lunch counts as zero.
							sps.SPS_LunchHours = (decimal) LocalTime.Subtract(lunchEnd.Value, lunchStart.Value).ToDuration().TotalHours;
						} else {
							sps.SPS_LunchHours = 0M;
						}
						// A day counts as a workday only when its net time after lunch is
						// positive; otherwise the new object's default false stays.
						if (sps.TotalTime > 0) sps.Workday = true;
						sps.SPS_Generated = false;
						SPSs[sps.SPS_Weekday] = sps;
					}
					// Weekdays that had no row get non-working placeholders, so every slot ends up
					// set.
					for (_cnt = 0; _cnt <= 6; _cnt++) {
						if (SPSs[_cnt] == null) {
							//no day entry in this weekday.
							sps = _salaryPersonalScheduleFactory.Create(this);
							sps.SPS_Weekday = _cnt;
							sps.Workday = false;
							SPSs[sps.SPS_Weekday] = sps;
						}
					}
				} else {
					// With no schedule rows at all, a default week is generated. Indexes 1 to 5
					// run 08:00 to 17:00 less one hour of lunch, which is 8 hours each, and
					// indexes 0 and 6 are off. SPS_Generated marks these days as not read from the
					// database.
					for (_cnt = 0; _cnt <= 6; _cnt++) {
						sps = _salaryPersonalScheduleFactory.Create(this);
						sps.SPS_Weekday = _cnt;
						if ((_cnt > 0) & (_cnt < 6)) {
							sps.SPS_StartWork = new LocalTime(8, 0);
							sps.SPS_EndWork = new LocalTime(17, 0);
							sps.SPS_LunchHours = 1;
							sps.Workday = true;
						} else {
							sps.Workday = false;
						}
						sps.SPS_Generated = true;
						SPSs[sps.SPS_Weekday] = sps;
					}
				}
					return true;
			} catch (System.Exception e) {
				_cyritiaLogger.LogError(e, "");
				return false;
			}
		}

		public bool LoadWorkingSessions()
		{
			// SPI_EMP_Id and SPI_SAP_Id must be set before this call; the office id fills two of
			// the arguments.
			DataSet ds = _salaryDataAccess.GetWorkingSessions(_OFF_Id, _OFF_Id, SPI_EMP_Id, SPI_SAP_Id);
			// The list is replaced on every call, so sessions never accumulate; if a row fails,
			// the sessions created before it stay in the new list.
			WorkingSessions = new ArrayList();
			try
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					WorkingSessions.Add(_salariesWorkingSessionFactory.Create(dr));
				}
			}
			catch (System.Exception e)
			{
				_cyritiaLogger.LogError(e, "");
				return false;
			}
			return true;
		}

		public bool LoadEmployeeProgressiveTaxes() {
			DataSet ds = null;
			EmployeeProgressiveTax ept = null;
			ds = _salaryDataAccess.GetEmployeeProgressiveTaxes(_OFF_Id, SPI_EMP_Id);
			// When Util.DataSetNothing flags the result, the method returns false before EPTs is
			// cleared, so earlier entries stay.
			if (Util.DataSetNothing(ds)) return false;
			// Clearing first keeps repeated calls from duplicating brackets; a failing row leaves
			// the brackets read before it in the list.
			EPTs.Clear();
			try {
				foreach (DataRow dr in ds.Tables[0].Rows) {
					ept = _employeeProgressiveTaxFactory.Create();
					ept.EPT_Id = (int) dr["EPT_Id"];
					ept.EPT_StartRange = (decimal) dr["EPT_StartRange"];
					ept.EPT_ProgressiveTaxFactor = (decimal) dr["EPT_ProgressiveTaxFactor"];
					EPTs.Add(ept);
				}
				return true;
			} catch (System.Exception e) {
				_cyritiaLogger.LogError(e, "");
				return false;
			}
		}

		/// <summary>
		/// Builds an empty header for an office, with SPI_Id at zero until SaveToDB. The base
		/// receives a null header, while child rows pass this object as theirs.
		/// </summary>
		public SalaryPersonalInformation(ISalaryPersonalProgressiveTaxFactory salaryPersonalProgressiveTaxFactory, ISalaryPersonalCommissionFactory salaryPersonalCommissionFactory, ISalaryPersonalAddTimeFactory salaryPersonalAddTimeFactory, ISalaryWeeklyOvertimeFactory salaryWeeklyOvertimeFactory, ISalaryPersonalWorktypeFactory salaryPersonalWorktypeFactory, ISalaryRowFactory salaryRowFactory, ISalaryPersonalScheduleFactory salaryPersonalScheduleFactory, ISalary salaryDataAccess, IEmployeeProgressiveTaxFactory employeeProgressiveTaxFactory, IWorkingSessionFactory salariesWorkingSessionFactory, ICyritiaLogger cyritiaLogger, int OFF_Id) : base (salaryDataAccess, null) {
			_salaryPersonalProgressiveTaxFactory = salaryPersonalProgressiveTaxFactory;
			_salaryPersonalCommissionFactory = salaryPersonalCommissionFactory;
			_salaryPersonalAddTimeFactory = salaryPersonalAddTimeFactory;
			_salaryWeeklyOvertimeFactory = salaryWeeklyOvertimeFactory;
			_salaryPersonalWorktypeFactory = salaryPersonalWorktypeFactory;
			_salaryRowFactory = salaryRowFactory;
			_salaryPersonalScheduleFactory = salaryPersonalScheduleFactory;
			_employeeProgressiveTaxFactory = employeeProgressiveTaxFactory;
			_salariesWorkingSessionFactory = salariesWorkingSessionFactory;
			_cyritiaLogger = cyritiaLogger;
			_OFF_Id = OFF_Id;
		}
		
		/// <summary>
		/// Rebuilds a stored header from a row that also carries employee and period columns.
		/// Exceptions from LoadFromDB are not caught here, so a bad row makes construction throw.
		/// </summary>
		public SalaryPersonalInformation(ISalaryPersonalProgressiveTaxFactory salaryPersonalProgressiveTaxFactory, ISalaryPersonalCommissionFactory salaryPersonalCommissionFactory, ISalaryPersonalAddTimeFactory salaryPersonalAddTimeFactory, ISalaryWeeklyOvertimeFactory salaryWeeklyOvertimeFactory, ISalaryPersonalWorktypeFactory salaryPersonalWorktypeFactory, ISalaryRowFactory salaryRowFactory, ISalaryPersonalScheduleFactory salaryPersonalScheduleFactory, ISalary salaryDataAccess, IEmployeeProgressiveTaxFactory employeeProgressiveTaxFactory, IWorkingSessionFactory salariesWorkingSessionFactory, ICyritiaLogger cyritiaLogger, DataRow dr) : base (salaryDataAccess, null) {
			_salaryPersonalProgressiveTaxFactory = salaryPersonalProgressiveTaxFactory;
			_salaryPersonalCommissionFactory = salaryPersonalCommissionFactory;
			_salaryPersonalAddTimeFactory = salaryPersonalAddTimeFactory;
			_salaryWeeklyOvertimeFactory = salaryWeeklyOvertimeFactory;
			_salaryPersonalWorktypeFactory = salaryPersonalWorktypeFactory;
			_salaryRowFactory = salaryRowFactory;
			_salaryPersonalScheduleFactory = salaryPersonalScheduleFactory;
			_employeeProgressiveTaxFactory = employeeProgressiveTaxFactory;
			_salariesWorkingSessionFactory = salariesWorkingSessionFactory;
			_cyritiaLogger = cyritiaLogger;
			LoadFromDB(dr);
		}

		/// <summary>
		/// Every column except the agreement id and the three dates is cast directly, so a DBNull
		/// in any of them throws InvalidCastException; those four go through Util helpers instead.
		/// </summary>
		private void LoadFromDB(DataRow dr) {
			_OFF_Id = (int) dr["OFF_Id"];
			_SPI_Id = (int) dr["SPI_Id"];
			SPI_SAP_Id = (int) dr["SPI_SAP_Id"];
			SPI_EMP_Id = (int) dr["SPI_EMP_Id"];
			SPI_SAA_Id = Util.CheckForNullInteger(dr["SPI_SAA_Id"]);
			SPI_Info = (string) dr["SPI_Info"];
			SPI_AgreementName = (string) dr["SPI_AgreementName"];
			SPI_AgreementMonthHours = (decimal) dr["SPI_AgreementMonthHours"];
			SPI_AgreementOverTimeFactor = (decimal) dr["SPI_AgreementOverTimeFactor"];
			SPI_AgreementUnderTimeFactor = (decimal) dr["SPI_AgreementUnderTimeFactor"];
			SPI_AgreementPensionFactor = (decimal) dr["SPI_AgreementPensionFactor"];
			SPI_AgreementUnemploymentFactor = (decimal) dr["SPI_AgreementUnemploymentFactor"];
			SPI_MaxNormalHours = (decimal) dr["SPI_MaxNormalHours"];
			SPI_GeneratedIncome = (decimal) dr["SPI_GeneratedIncome"];
			SPI_DeliveryCount = (decimal) dr["SPI_DeliveryCount"];
			SPI_HourSalary = (decimal) dr["SPI_HourSalary"];
			SPI_BaseSalary = (decimal) dr["SPI_BaseSalary"];
			SPI_BalancedOverTime = (decimal) dr["SPI_BalancedOverTime"];
			SPI_BalancedUnderTime = (decimal) dr["SPI_BalancedUnderTime"];
			SPI_OverTimeValue = (decimal) dr["SPI_OverTimeValue"];
			SPI_UnderTimeValue = (decimal) dr["SPI_UnderTimeValue"];
			SPI_PensionFee = (decimal) dr["SPI_PensionFee"];
			SPI_UnemploymentFee = (decimal) dr["SPI_UnemploymentFee"];
			SPI_BonusCompensation = (decimal) dr["SPI_BonusCompensation"];
			SPI_BonusCompHours = (decimal) dr["SPI_BonusCompHours"];
			SPI_BonusCompValue = (decimal) dr["SPI_BonusCompValue"];
			SPI_WorkTypesValue = (decimal) dr["SPI_WorkTypesValue"];
			SPI_AddTimeValue = (decimal) dr["SPI_AddTimeValue"];
			SPI_CommissionValue = (decimal) dr["SPI_CommissionValue"];
			SPI_ProgressiveTaxValue = (decimal) dr["SPI_ProgressiveTaxValue"];
			SPI_GrossSalary = (decimal) dr["SPI_GrossSalary"];
			SPI_TaxAdjustment = (decimal) dr["SPI_TaxAdjustment"];
			SPI_NetSalary = (decimal) dr["SPI_NetSalary"];
			EMP_FirstName = (string) dr["EMP_FirstName"];
			EMP_LastName = (string) dr["EMP_LastName"];
			EMP_PersonalNo = (string) dr["EMP_PersonalNo"];
			EMP_EmployedDate = Util.CheckForNullLocalDate(dr["EMP_EmployedDate"]);
			EMP_EmpNo = (string) dr["EMP_EmpNo"];
			EMP_CallNo = (string) dr["EMP_CallNo"];
			SAP_StartDate = Util.CheckForNullLocalDate(dr["SAP_StartDate"]);
			SAP_EndDate = Util.CheckForNullLocalDate(dr["SAP_EndDate"]);
			SPI_BalancedOverTimeVC = (string) dr["SPI_BalancedOverTimeVC"];
			SPI_BalancedUnderTimeVC = (string) dr["SPI_BalancedUnderTimeVC"];
			SPI_BonusCompHoursVC = (string) dr["SPI_BonusCompHoursVC"];
			SPI_BalancedOverTimeDT = (System.DateTime) dr["SPI_BalancedOverTimeDT"];
			SPI_BalancedUnderTimeDT = (System.DateTime) dr["SPI_BalancedUnderTimeDT"];
			SPI_BonusCompHoursDT = (System.DateTime) dr["SPI_BonusCompHoursDT"];
			AbsentDays = (int) dr["AbsentDays"];
		}

		/// <summary>
		/// Sends every SPI_ value together with the current header id and stores the id SaveSPI
		/// returns. The child lists and the schedule are not saved here.
		/// </summary>
		[MethodAccess(ACL_AccessLevel.Modify)]
		public override bool SaveToDB() {
			// use _id to be able to run save-function if _id = 0.
			_SPI_Id = _salaryDataAccess.SaveSPI(_OFF_Id, this.SPI_Id, 
				this.SPI_SAP_Id,
				this.SPI_EMP_Id,
				this.SPI_SAA_Id,
				this.SPI_Info,
				this.SPI_AgreementName,
				this.SPI_AgreementMonthHours,
				this.SPI_AgreementOverTimeFactor,
				this.SPI_AgreementUnderTimeFactor,
				this.SPI_AgreementPensionFactor,
				this.SPI_AgreementUnemploymentFactor,
				this.SPI_MaxNormalHours,
				this.SPI_GeneratedIncome,
				this.SPI_DeliveryCount,
				this.SPI_HourSalary,
				this.SPI_BaseSalary,
				this.SPI_BalancedOverTime,
				this.SPI_BalancedUnderTime,
				this.SPI_OverTimeValue,
				this.SPI_UnderTimeValue,
				this.SPI_PensionFee,
				this.SPI_UnemploymentFee,
				this.SPI_BonusCompensation,
				this.SPI_BonusCompHours,
				this.SPI_BonusCompValue,
				this.SPI_WorkTypesValue,
				this.SPI_AddTimeValue,
				this.SPI_CommissionValue,
				this.SPI_ProgressiveTaxValue,
				this.SPI_GrossSalary,
				this.SPI_TaxAdjustment,
				this.SPI_NetSalary);
			// SaveSPI's result has already replaced _SPI_Id, so success means the data layer
			// returned a nonzero id.
			if (SPI_Id != 0) return true;
			return false;
		}

		public bool AddData(DataRow dr) {
			try {
				// Each child is built with this object as its header. An unknown identifier is
				// ignored and still returns true; a null identifier or a failing child constructor
				// is logged and returns false.
				switch ((string) dr["IDENTIFIER"]) {
					case "ROW":
						this.SARs.Add(_salaryRowFactory.Create(this, dr));
						break;
					case "WORKTYPE":
						this.SPWs.Add(_salaryPersonalWorktypeFactory.Create(this, dr));
						break;
					case "OVERTIME":
						SWOs.Add(_salaryWeeklyOvertimeFactory.Create(this, dr));
						break;
					case "ADDTIME":
						SPAs.Add(_salaryPersonalAddTimeFactory.Create(this, dr));
						break;
					case "COMMISSION":
						SPCs.Add(_salaryPersonalCommissionFactory.Create(this, dr));
						break;
					case "PROGRESSIVETAX":
						SPPs.Add(_salaryPersonalProgressiveTaxFactory.Create(this, dr));
						break;
				}
				return true;
			} catch (System.Exception e) {
				_cyritiaLogger.LogError(e, "");
				return false;
			}
		}
	}
}
