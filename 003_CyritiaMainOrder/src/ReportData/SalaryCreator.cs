/*
 * Builds payroll records. CreatePeriod registers a salary period and runs CreateSalary for each
 * employee returned for it. RecreateSalary deletes one stored salary and rebuilds it for the same
 * period and employee. CreateSalary fills a SalaryPersonalInformation through a fixed chain:
 * loads, a day-by-day pass over working sessions, a normal-hour limit, commission, gross, taxes
 * and net, with each step reading totals that earlier steps wrote. It then saves the salary and
 * its child rows, and any step returning false stops the chain with false. Holidays, period data
 * and agreements are cached on the instance, so agreements and the calc_ state on their worktypes
 * are shared by every salary one creator builds.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.ReportData.SalaryAgreements;
using Cyritia.Main.Order.ReportData.Salaries;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;
using System.Collections;
using System.Data;

namespace Cyritia.Main.Order.ReportData
{
    /// <summary>
    /// Klasse for å opprette lønninger
    /// </summary>
    public class SalaryCreator(IPeriodDayFactory periodDayFactory, ISalaryPersonalWorktypeFactory salaryPersonalWorktypeFactory, ISalaryWeeklyOvertimeFactory salaryWeeklyOvertimeFactory, ISalaryPersonalProgressiveTaxFactory salaryPersonalProgressiveTaxFactory,
        ISalaryPersonalCommissionFactory salaryPersonalCommissionFactory, ISalaryAgreementFactory salaryAgreementFactory, ISalaryPersonalInformationFactory salaryPersonalInformationFactory, ISalary salaryDataSource, ICyritiaLogger cyritiaLogger)
    {
        protected readonly IPeriodDayFactory _periodDayFactory = periodDayFactory;
        protected readonly ISalaryPersonalWorktypeFactory _salaryPersonalWorktypeFactory = salaryPersonalWorktypeFactory;
        protected readonly ISalaryWeeklyOvertimeFactory _salaryWeeklyOvertimeFactory = salaryWeeklyOvertimeFactory;
        protected readonly ISalaryPersonalProgressiveTaxFactory _salaryPersonalProgressiveTaxFactory = salaryPersonalProgressiveTaxFactory;
        protected readonly ISalaryPersonalCommissionFactory _salaryPersonalCommissionFactory = salaryPersonalCommissionFactory;
        protected readonly ISalaryAgreementFactory _salaryAgreementFactory = salaryAgreementFactory;
        protected readonly ISalaryPersonalInformationFactory _salaryPersonalInformationFactory = salaryPersonalInformationFactory;
        protected readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
        protected readonly ISalary _salaryDataSource = salaryDataSource;
        /// <summary>
        /// Agreements already loaded, keyed by Util.GetKeyFromId(OFF_Id, SAA_Id); only agreements
        /// whose Load succeeded are added, and the same object is handed to every salary this
        /// instance builds for that key.
        /// </summary>
        private readonly Dictionary<string, SalaryAgreement> htAgreements = [];
        /// <summary>
        /// Period data keyed by Util.GetKeyFromId(OFF_Id, SAP_Id); failed reads are not stored, so
        /// a later call reads the database again.
        /// </summary>
        private readonly Dictionary<string, SalaryPersonalInformation.PeriodData> htPeriods = [];
        /// <summary>
        /// HolidayInfo entries for the company in LoadHolidayData_OFF_Id; LoadHolidayData replaces
        /// the list as a whole and GetHolidayForDate scans it.
        /// </summary>
        private ArrayList mHolidayInfo = [];

        /// <summary>
        /// One holiday row as read by LoadHolidayData; GetHolidayForDate matches on HOL_Date only.
        /// </summary>
        public class HolidayInfo
        {
            public int HOL_Id;
            public string? HOL_Name;
            public LocalDate HOL_Date;
        }

        enum eWorkTypeUse
        {
            PrePay = 1,
            PayDay,
            PostPay
        }

        /// <summary>
        /// Opprett lønn for alle ansatte i en gitt arbeidsperiode
        /// </summary>
        /// <param name="OFF_Id">ID til foretaket</param>
        /// <param name="StartDate">Startdato for arbeidsperioden</param>
        /// <param name="EndDate">Sluttdato for arbeidsperioden</param>
        /// <returns>True hvis metoden lykkes, false ellers</returns>
        public bool CreatePeriod(int OFF_Id, DateTime StartDate, DateTime EndDate)
        {
            DataSet dsEmployees = null;

            // A non-positive id from CreateSalaryPeriod is treated as failure before any employee
            // is touched.
            int SAP_Id = _salaryDataSource.CreateSalaryPeriod(OFF_Id, StartDate, EndDate);
            if (SAP_Id <= 0)
            {
                return false;
            }

            dsEmployees = _salaryDataSource.GetEmployeesForPeriod(OFF_Id, SAP_Id);
            // When Util.DataSetNothing reports the employee set as empty, false is returned
            // although the period row already exists.
            if (Util.DataSetNothing(dsEmployees))
            {
                return false;
            }

            // The result of each CreateSalary is not checked, so one employee failing does not
            // stop the others, and true only means the period and its employee list were obtained.
            foreach (DataRow dr in dsEmployees.Tables[0].Rows)
            {
                CreateSalary(OFF_Id, SAP_Id, (int)dr["EMP_Id"]);
            }
            return true;
        }

        /// <summary>
        /// Lag lønn på nytt for en gitt lønnsperiode og en person
        /// </summary>
        /// <param name="OFF_Id">ID til foretaket</param>
        /// <param name="SPI_Id">ID til lønna som skal lages på nytt</param>
        /// <returns>True hvis metoden lykkes, false ellers</returns>
        [MethodAccess(ACL_AccessLevel.Write)]
        public bool RecreateSalary(int OFF_Id, int SPI_Id)
        {
            int SAP_Id = 0;
            int EMP_Id = 0;

            DataSet dsSalaryInformation = null;

            try
            {
                // A null dataset, a missing row or an id that will not convert throws here and
                // ends in a logged false, before anything is deleted.
                dsSalaryInformation = _salaryDataSource.GetSalaryInformation(OFF_Id, SPI_Id);
                SAP_Id = Convert.ToInt32(dsSalaryInformation.Tables[0].Rows[0]["SPI_SAP_Id"]);
                EMP_Id = Convert.ToInt32(dsSalaryInformation.Tables[0].Rows[0]["SPI_EMP_Id"]);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }

            // The old salary is deleted first; the new one is then built from the period and
            // employee ids read above.
            if (!_salaryDataSource.DeleteSalary(OFF_Id, SPI_Id))
            {
                return false;
            }

            return CreateSalary(OFF_Id, SAP_Id, EMP_Id);
        }

        /// <summary>
        /// Lag lønn for en gitt lønnsperiode og en person
        /// </summary>
        /// <param name="OFF_Id">ID til foretaket</param>
        /// <param name="SAP_Id">ID til arbeidsperioden som lønna skal lages av</param>
        /// <param name="EMP_Id">Den ansattes ID</param>
        /// <returns>True hvis metoden lykkes, false ellers</returns>
        public bool CreateSalary(int OFF_Id, int SAP_Id, int EMP_Id)
        {
            SalaryPersonalInformation spi = _salaryPersonalInformationFactory.Create(OFF_Id);

            // Loads the holiday cache for this company; this returns at once when the same company
            // was the last one loaded successfully.
            if (!LoadHolidayData(OFF_Id))
            {
                return false;
            }

            spi.SPI_SAP_Id = SAP_Id;
            spi.SPI_EMP_Id = EMP_Id;

            // This first save comes before CreateSalaryCreditRows, which is passed spi.SPI_Id;
            // everything is saved again in PrepareAndSave at the end.
            if (!spi.SaveToDB())
            {
                return false;
            }

            // Lag alle nødvendige rader i SalaryCredit
            if (!_salaryDataSource.CreateSalaryCreditRows(spi.OFF_Id, spi.SPI_Id))
            {
                return false;
            }

            // spi.SPI_SAA_Id, used to pick the agreement just below, is read only after
            // LoadEmployeeData.
            if (!spi.LoadEmployeeData())
            {
                return false;
            }

            // Served from htPeriods when the same company and period were read before by this
            // instance.
            spi.PeriodInformation = GetPeriodData(OFF_Id, SAP_Id);

            // The agreement may be a cached instance shared with earlier salaries;
            // GetSalaryAgreement calls Clean on it before returning it.
            spi.Agreement = GetSalaryAgreement(spi.OFF_Id, spi.SPI_SAA_Id);

            if (spi.Agreement == null)
            {
                return false;
            }

            if (!spi.LoadAgreementData())
            {
                return false;
            }

            if (!spi.LoadScheduleData())
            {
                return false;
            }

            if (!spi.LoadEmployeeProgressiveTaxes())
            {
                return false;
            }

            // Les alle arbeidsøkter for denne arbeidsperioden for denne personen
            if (!spi.LoadWorkingSessions())
            {
                return false;
            }

            // The order of the steps below matters. The traversal fills worktype rows, overtime
            // and bonus values, and CalculateMaxNormalHours sums those worktype rows for hour
            // agreements. CalculateCommission scales tiers by SPI_MaxNormalHours,
            // CalculateSubtotals folds commission into gross, taxes are taken from gross, and
            // totals subtract the taxes.
            if (!TraverseWorkingSessions(spi))
            {
                return false;
            }

            if (!CalculateMaxNormalHours(spi))
            {
                return false;
            }

            if (!CalculateCommission(spi))
            {
                return false;
            }

            if (!CalculateSubtotals(spi))
            {
                return false;
            }

            if (!CalculateTaxes(spi))
            {
                return false;
            }

            if (!CalculateTotals(spi))
            {
                return false;
            }

            // Second save, now carrying the computed totals, followed by every child collection.
            if (!PrepareAndSave(OFF_Id, spi))
            {
                return false;
            }


            return true;
        }


        /// <summary>
        /// Set once the holidays for LoadHolidayData_OFF_Id are loaded. A call with a different
        /// OFF_Id reloads the list.
        /// </summary>
        private bool LoadHolidayData_IsLoaded = false;
        private int LoadHolidayData_OFF_Id = 0;

        /// <summary>
        /// Read all holidays for company into a cached object
        /// </summary>
        /// <param name="OFF_Id">ID of company</param>
        /// <returns>True if function succeeds, false otherwise</returns>
        private bool LoadHolidayData(int OFF_Id)
        {
            DataSet dataSet = null;
            HolidayInfo holInfo = null;

            // Cache hit only when the last successful load was for this same company.
            if (LoadHolidayData_IsLoaded && LoadHolidayData_OFF_Id == OFF_Id)
            {
                return true;
            }
            // Cleared before reloading, so a load that throws leaves the cache marked unloaded and
            // the next call tries again.
            LoadHolidayData_IsLoaded = false;

            mHolidayInfo = [];

            dataSet = _salaryDataSource.GetHolidayInformation(OFF_Id);

            try
            {
                // Any exception in the loop is logged and returns false, including a null dataset
                // or a DBNull in HOL_Id or HOL_Name failing its cast. Rows added before the
                // failure stay in mHolidayInfo, but the flag stays false.
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    holInfo = new()
                    {
                        HOL_Id = (int)dataRow["HOL_Id"],
                        HOL_Name = (string)dataRow["HOL_Name"],
                        HOL_Date = Util.CheckForNullLocalDate(dataRow["HOL_Date"])
                    };
                    mHolidayInfo.Add(holInfo);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
            LoadHolidayData_IsLoaded = true;
            LoadHolidayData_OFF_Id = OFF_Id;
            return true;
        }

        /// <summary>
        /// Read period data from db and cache it.
        /// </summary>
        /// <param name="OFF_Id">ID of company</param>
        /// <param name="SAP_Id">ID of period</param>
        /// <returns>Period data</returns>
        public SalaryPersonalInformation.PeriodData GetPeriodData(int OFF_Id, int SAP_Id)
        {
            string k = Util.GetKeyFromId(OFF_Id, SAP_Id);

            if (htPeriods.TryGetValue(k, out var c))
            {
                return c;
            }
            else
            {
                DataSet dataSet = _salaryDataSource.GetPeriodData(OFF_Id, SAP_Id);
                SalaryPersonalInformation.PeriodData periodInfo;
                try
                {
                    // Only the first row is used; an empty table throws here and ends as a logged
                    // null that is not cached.
                    DataRow dr = dataSet.Tables[0].Rows[0];
                    periodInfo = new()
                    {
                        SAP_StartDate = Util.CheckForNullLocalDate(dr["SAP_StartDate"]),
                        SAP_EndDate = Util.CheckForNullLocalDate(dr["SAP_EndDate"]),
                        SAP_NormalHours = (decimal)dr["SAP_NormalHours"]
                    };
                    htPeriods.Add(k, periodInfo);
                    return periodInfo;
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                    return null;
                }
            }
        }

        /// <summary>
        /// Get agreement from db or memory
        /// </summary>
        /// <param name="OFF_Id">ID of company</param>
        /// <param name="SAA_Id">ID of agreement</param>
        /// <returns>A salary agreement</returns>
        public SalaryAgreement GetSalaryAgreement(int OFF_Id, int SAA_Id)
        {
            string k = Util.GetKeyFromId(OFF_Id, SAA_Id);

            if (htAgreements.TryGetValue(k, out var c))
            {
                // A cached agreement is cleaned again on every fetch, the same as a freshly loaded
                // one at the end, so callers receive it after Clean whichever way it was obtained.
                c.Clean();
                return c;
            }
            // A failed Load returns null without caching, so CreateSalary stops and a later call
            // loads again.
            SalaryAgreement sa = _salaryAgreementFactory.Create();
            if (sa.Load(OFF_Id, SAA_Id))
            {
                htAgreements.Add(k, sa);
            }
            else
            {
                return null;
            }
            sa.Clean();
            return sa;
        }
        /// <summary>
        /// Saves the salary header and then each child collection in a fixed order. The first
        /// failing save returns false, and objects saved before it are not undone here.
        /// </summary>
        private static bool PrepareAndSave(int OFF_Id, SalaryPersonalInformation spi)
        {
            if (!spi.SaveToDB())
            {
                return false;
            }

            foreach (SalaryObject so in spi.SPAs)
            {
                if (!so.SaveToDB())
                {
                    return false;
                }
            }

            foreach (SalaryObject so in spi.SWOs)
            {
                if (!so.SaveToDB())
                {
                    return false;
                }
            }

            foreach (SalaryObject so in spi.SPCs)
            {
                if (!so.SaveToDB())
                {
                    return false;
                }
            }

            foreach (SalaryObject so in spi.SPWs)
            {
                if (!so.SaveToDB())
                {
                    return false;
                }
            }

            foreach (SalaryObject so in spi.SPSs)
            {
                if (!so.SaveToDB())
                {
                    return false;
                }
            }

            foreach (SalaryObject so in spi.SARs)
            {
                if (!so.SaveToDB())
                {
                    return false;
                }
            }

            foreach (SalaryObject so in spi.SPPs)
            {
                if (!so.SaveToDB())
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Calculate commissions for a person and a periode given by the agreement and SalaryPersonalInformation. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        /// <returns>True if function succeeds, false otherwise</returns>
        private bool CalculateCommission(SalaryPersonalInformation spi)
        {
            decimal upper_limit = 0;
            SalaryPersonalCommission spc = null;
            decimal commissionable_income = 0;

            // Sort then Reverse gives the reverse of the tiers' natural order. The loop treats the
            // previous tier's start as the current tier's ceiling, so it expects the highest start
            // range first. Sorting again on each call gives the same order, even though a cached
            // agreement's list was already reversed by an earlier call.
            spi.Agreement.SACs.Sort();
            spi.Agreement.SACs.Reverse();

            // -1 marks the first, highest tier, which has no ceiling.
            upper_limit = -1;

            foreach (SalaryAgreementCommission sac in spi.Agreement.SACs)
            {
                spc = _salaryPersonalCommissionFactory.Create(spi);

                // With SAA_AdjustCommission, each tier start is scaled by normal hours over month
                // hours, so a start of 10000 with 150 of 160 hours becomes 9375; a zero on either
                // side leaves the start unscaled.
                if (spi.Agreement.SAA_AdjustCommission && spi.SPI_MaxNormalHours != 0 && spi.Agreement.SAA_MonthHours != 0)
                {
                    spc.SPC_StartRange = sac.SAC_StartRange * spi.SPI_MaxNormalHours / spi.Agreement.SAA_MonthHours;
                }
                else
                {
                    spc.SPC_StartRange = sac.SAC_StartRange;
                }

                spc.SPC_CommissionFactor = sac.SAC_Commission;

                // The top tier takes all income above its start. Example with tiers starting at
                // 10000 (factor 0.1) and 0 (factor 0.05) and income 15000: 5000 × 0.1 = 500.
                if (upper_limit == -1)
                {
                    spc.SPC_Value = Math.Max(spi.SPI_GeneratedIncome - spc.SPC_StartRange, 0) * spc.SPC_CommissionFactor;
                }
                else
                {
                    // Lower tiers take the income above their start, capped at the band up to the
                    // previous tier's start. In the example, min(15000, 10000 − 0) × 0.05 = 500,
                    // for 1000 in total. The arithmetic runs in double and is converted back to
                    // decimal.
                    commissionable_income = (decimal)Math.Min(Math.Max(0, (double)spi.SPI_GeneratedIncome - (double)spc.SPC_StartRange), (double)upper_limit - (double)spc.SPC_StartRange);
                    spc.SPC_Value = commissionable_income * spc.SPC_CommissionFactor;
                }

                spi.SPCs.Add(spc);
                // Added to the running total without resetting it first; spi is a new object for
                // each CreateSalary.
                spi.SPI_CommissionValue += spc.SPC_Value;

                // The ceiling for the next tier is this tier's start after any scaling.
                upper_limit = spc.SPC_StartRange;
            }

            return true;
        }


        /// <summary>
        /// Calculates progressive taxes for a person and a periode given by the agreement and SalaryPersonalInformation. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        /// <returns>True if function succeeds, false otherwise</returns>
        private bool CalculateProgressiveTaxes(SalaryPersonalInformation spi)
        {
            decimal upper_limit = 0;
            SalaryPersonalProgressiveTax spp = null;
            // When the employee has any personal progressive taxes loaded, they replace the
            // agreement's table entirely; both branches walk the tiers the same way.
            if (spi.EPTs.Count <= 0)
            {
                spi.Agreement.SAPs.Sort();
                spi.Agreement.SAPs.Reverse();

                upper_limit = -1;

                foreach (SalaryAgreementProgressiveTax sap in spi.Agreement.SAPs)
                {
                    spp = _salaryPersonalProgressiveTaxFactory.Create(spi);
                    spp.SPP_StartRange = sap.SAP_StartRange;
                    spp.SPP_ProgressiveTaxFactor = sap.SAP_ProgressiveTaxFactor;

                    if (upper_limit == -1)
                    {
                        spp.SPP_Value = Math.Max(spi.SPI_GrossSalary - spp.SPP_StartRange, 0) * spp.SPP_ProgressiveTaxFactor;
                    }
                    else
                    {
                        // Each tier taxes the gross between its start and the previous tier's
                        // start. Example with tiers 20000 at 0.2 and 0 at 0.1 and gross 30000:
                        // (30000 − 20000) × 0.2 = 2000, then (min(30000, 20000) − 0) × 0.1 = 2000,
                        // for 4000 in total.
                        spp.SPP_Value = Math.Max(Math.Min(spi.SPI_GrossSalary, upper_limit) - spp.SPP_StartRange, 0) * spp.SPP_ProgressiveTaxFactor;
                    }

                    spi.SPPs.Add(spp);
                    spi.SPI_ProgressiveTaxValue += spp.SPP_Value;

                    upper_limit = sap.SAP_StartRange;
                }
            }
            else
            {
                spi.EPTs.Sort();
                spi.EPTs.Reverse();

                upper_limit = -1;

                foreach (Salaries.EmployeeProgressiveTax sap in spi.EPTs)
                {
                    spp = _salaryPersonalProgressiveTaxFactory.Create(spi);
                    spp.SPP_StartRange = sap.EPT_StartRange;
                    spp.SPP_ProgressiveTaxFactor = sap.EPT_ProgressiveTaxFactor;

                    if (upper_limit == -1)
                    {
                        spp.SPP_Value = Math.Max(spi.SPI_GrossSalary - spp.SPP_StartRange, 0) * spp.SPP_ProgressiveTaxFactor;
                    }
                    else
                    {
                        spp.SPP_Value = Math.Max(Math.Min(spi.SPI_GrossSalary, upper_limit) - spp.SPP_StartRange, 0) * spp.SPP_ProgressiveTaxFactor;
                    }

                    spi.SPPs.Add(spp);
                    spi.SPI_ProgressiveTaxValue += spp.SPP_Value;

                    upper_limit = sap.EPT_StartRange;
                }
            }


            return true;
        }

        /// <summary>
        /// Calculate subtotal values for a person and a periode given by the agreement and SalaryPersonalInformation. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        /// <returns>True if function succeeds, false otherwise</returns>
        private static bool CalculateSubtotals(SalaryPersonalInformation spi)
        {
            // Hour-paid agreements start gross at zero instead of base salary; the remaining
            // values are added on top in either case.
            if (spi.Agreement.SAA_HourSalaryAgreement)
            {
                spi.SPI_GrossSalary = 0;
            }
            else
            {
                spi.SPI_GrossSalary = spi.SPI_BaseSalary;
            }

            spi.SPI_GrossSalary += spi.SPI_BonusCompValue;
            spi.SPI_GrossSalary += spi.SPI_WorkTypesValue;
            spi.SPI_GrossSalary += spi.SPI_AddTimeValue;
            spi.SPI_GrossSalary += spi.SPI_CommissionValue;
            spi.SPI_GrossSalary += spi.SPI_OverTimeValue;
            // Undertime is added as stored, since CalculateWeeklyOverTime builds it from
            // non-positive weekly sums.
            spi.SPI_GrossSalary += spi.SPI_UnderTimeValue;

            return true;
        }

        /// <summary>
        /// Calculates taxes for a person and a periode given by the agreement and SalaryPersonalInformation. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        /// <returns>True if function succeeds, false otherwise</returns>
        private bool CalculateTaxes(SalaryPersonalInformation spi)
        {
            // Progressive tax runs first and adds to SPI_ProgressiveTaxValue. Pension and
            // unemployment fees are flat shares of gross, so 30000 × 0.02 = 600.
            CalculateProgressiveTaxes(spi);
            spi.SPI_PensionFee = spi.SPI_GrossSalary * spi.SPI_AgreementPensionFactor;
            spi.SPI_UnemploymentFee = spi.SPI_GrossSalary * spi.SPI_AgreementUnemploymentFactor;
            return true;
        }

        /// <summary>
        /// Calculate total values for a person and a periode given by the agreement and SalaryPersonalInformation. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        /// <returns>True if function succeeds, false otherwise</returns>
        private static bool CalculateTotals(SalaryPersonalInformation spi)
        {
            // Example: gross 30000, pension 600, unemployment 300, progressive tax 4000 and
            // adjustment 100 give 30000 − 600 − 300 − 4000 + 100 = 25200.
            spi.SPI_NetSalary = spi.SPI_GrossSalary;
            spi.SPI_NetSalary -= spi.SPI_PensionFee;
            spi.SPI_NetSalary -= spi.SPI_UnemploymentFee;
            spi.SPI_NetSalary -= spi.SPI_ProgressiveTaxValue;
            spi.SPI_NetSalary += spi.SPI_TaxAdjustment;

            return true;
        }

        /// <summary>
        /// Calculate the maximum 'normal' hours for this person and periode given by the agreement and SalaryPersonalInformation. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        /// <returns>True if function succeeds, false otherwise</returns>
        private bool CalculateMaxNormalHours(SalaryPersonalInformation spi)
        {
            LocalDate date = default;
            HolidayInfo hol = null;
            int i = 0;
            decimal max_sum = 0;
            SalaryPersonalSchedule sps = null;

            // For hour agreements, the limit is the sum of hours on the worktype rows that
            // CalculatePersonalWorktype added during the traversal, so this must run after
            // TraverseWorkingSessions.
            if (spi.Agreement.SAA_HourSalaryAgreement)
            {
                max_sum = 0;
                foreach (SalaryPersonalWorktype spw in spi.SPWs)
                {
                    max_sum += spw.SPW_Hours;
                }

                spi.SPI_MaxNormalHours = max_sum;
            }
            else
            {
                // The loop runs i from 0 through totalDays inclusive. Holidays are skipped, and
                // only scheduled workdays add their TotalTime. Example: seven visited days from
                // Monday to Sunday, with Monday to Friday at 7.5 hours and a holiday on Wednesday,
                // give 4 × 7.5 = 30.
                int totalDays = spi.PeriodInformation.SAP_StartDate.TotalDaysBetween(spi.PeriodInformation.SAP_EndDate);
                for (i = 0; i <= totalDays; i++)
                {
                    date = spi.PeriodInformation.SAP_StartDate.AddDays(i);
                    hol = GetHolidayForDate(date);

                    if (hol == null)
                    {
                        // The schedule is indexed by System.DayOfWeek, Sunday 0 to Saturday 6,
                        // as in TraverseWorkingSessions.
                        sps = spi.SPSs[(int)date.ToDateTimeUnspecified().DayOfWeek];
                        if (sps.Workday)
                        {
                            max_sum += sps.TotalTime;
                        }
                    }
                }

                spi.SPI_MaxNormalHours = max_sum;
            }
            return true;
        }

        /// <summary>
        /// Main control for traversal of working sessions. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        /// <returns>True if function succeeds, false otherwise</returns>
        private bool TraverseWorkingSessions(SalaryPersonalInformation spi)
        {
            LocalDate laDate = default;
            int i = 0;
            HolidayInfo hol = null;
            SalaryPersonalSchedule sps = null;
            PeriodDay pe = null;
            ArrayList days = [];

            // One PeriodDay per date, over the same range as CalculateMaxNormalHours.
            int totalDays = spi.PeriodInformation.SAP_StartDate.TotalDaysBetween(spi.PeriodInformation.SAP_EndDate);
            for (i = 0; i <= totalDays; i++)
            {
                laDate = spi.PeriodInformation.SAP_StartDate.AddDays(i);

                pe = _periodDayFactory.Create();
                pe.ThisDate = laDate;
                // A session belongs to the date its start time falls on, so one crossing midnight
                // counts for its start date; every session is compared with every date.
                foreach (Salaries.WorkingSession ws in spi.WorkingSessions)
                {
                    if (ws.WSE_StartTime.ToNodaLocalDate() == laDate)
                    {
                        pe.WorkingSessions.Add(ws);
                    }
                }
                days.Add(pe);
            }

            foreach (PeriodDay pday in days)
            {
                hol = GetHolidayForDate(pday.ThisDate);
                sps = spi.SPSs[(int)pday.ThisDate.ToDateTimeUnspecified().DayOfWeek];

                // PrepareForNewDate runs before this day's Calculate. It settles the calc_ values
                // that the previous day's Calculate left on the agreement's SWSs, while judging
                // workday and holiday by the current date.
                PrepareForNewDate(spi, hol, sps);

                pday.Holiday = hol;
                pday.Schedule = sps;

                // The results read later are pday.OverTime, pday.SARs and the calc_ totals on the
                // agreement's SWSs.
                pday.Calculate(spi);
            }

            // Weekly overtime must come before bonus compensation, which subtracts
            // SPI_BalancedOverTime.
            CalculateWeeklyOverTime(spi, days);

            CalculateBonusCompensation(spi);

            // Worktype rows are built from the calc_ totals that the daily Calculate calls left on
            // the SWSs.
            CalculatePersonalWorktype(spi);

            AssociateDays(days, spi);

            return true;
        }


        /// <summary>
        /// Flattens every day's SalaryRows into spi.SARs in date order, numbering SAR_Order from 0
        /// across the whole period; two rows on the first day and one on the second get 0, 1 and 2.
        /// </summary>
        private static void AssociateDays(ArrayList days, SalaryPersonalInformation spi)
        {
            int i = 0;
            foreach (PeriodDay pday in days)
            {
                foreach (SalaryRow sr in pday.SARs)
                {
                    sr.SAR_Order = i;
                    spi.SARs.Add(sr);
                    i++;
                }
            }
        }

        /// <summary>
        /// Calculates bonus compensation for a person and a periode given by the agreement and SalaryPersonalInformation. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        private static void CalculateBonusCompensation(SalaryPersonalInformation spi)
        {
            spi.SPI_BonusCompHours = 0.0m;

            foreach (SalaryWorktypeSalary sws in spi.Agreement.SWSs)
            {
                if (sws.SWS_UseSessionTimes)
                {
                    spi.SPI_BonusCompHours += sws.calc_TimeSum;
                }
            }

            // Hours from worktypes flagged SWS_UseSessionTimes, less balanced overtime, are paid
            // at SPI_BonusCompensation, so (40 − 5) × 50 = 1750. The value is negative when
            // overtime exceeds the summed hours.
            spi.SPI_BonusCompHours -= spi.SPI_BalancedOverTime;

            spi.SPI_BonusCompValue = spi.SPI_BonusCompensation * spi.SPI_BonusCompHours;
        }

        /// <summary>
        /// Calculates 'overtime' and 'undertime' for a person and a periode given by the agreement and SalaryPersonalInformation. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        private void CalculateWeeklyOverTime(SalaryPersonalInformation spi, ArrayList days)
        {
            SalaryWeeklyOvertime swo = null;
            int weekNo = 0;
            bool newWeek = false;

            // Replaces any earlier list on spi.
            spi.SWOs = [];

            weekNo = 1;

            newWeek = true;

            // With SAA_BalanceWeekly, a week closes after each Sunday, so a period starting
            // mid-week gets a short first week. Without it, every day falls into one
            // SalaryWeeklyOvertime numbered 1. Week numbers count from 1 within the period.
            foreach (PeriodDay pday in days)
            {
                if (newWeek)
                {
                    swo = _salaryWeeklyOvertimeFactory.Create(spi);
                    swo.SWO_WeekNo = weekNo;
                    weekNo++;
                }

                swo.SWO_Hours += pday.OverTime;

                // Uses NodaTime's IsoDayOfWeek here, while the schedule lookups use
                // System.DayOfWeek.
                if (pday.ThisDate.DayOfWeek == IsoDayOfWeek.Sunday && spi.Agreement.SAA_BalanceWeekly)
                {
                    spi.SWOs.Add(swo);
                    newWeek = true;
                }
                else
                {
                    newWeek = false;
                }
            }

            // Adds the last open week unless a Sunday already closed it; with no days at all,
            // nothing is added.
            if (!newWeek)
            {
                spi.SWOs.Add(swo);
            }

            spi.SPI_BalancedOverTime = 0;
            spi.SPI_BalancedUnderTime = 0;
            // Overtime and undertime net out within a week but not across weeks: weeks of +3 and
            // −2 hours give 3 overtime and −2 undertime, where a single bucket would give +1
            // overtime.
            foreach (SalaryWeeklyOvertime so in spi.SWOs)
            {
                if (so.SWO_Hours > 0)
                {
                    spi.SPI_BalancedOverTime += so.SWO_Hours;
                }
                else
                {
                    spi.SPI_BalancedUnderTime += so.SWO_Hours;
                }
            }

            // Undertime stays non-positive: 3 × 1.5 × 200 = 900 and −2 × 1.0 × 200 = −400.
            spi.SPI_OverTimeValue = spi.SPI_BalancedOverTime * spi.SPI_AgreementOverTimeFactor * spi.SPI_HourSalary;
            spi.SPI_UnderTimeValue = spi.SPI_BalancedUnderTime * spi.SPI_AgreementUnderTimeFactor * spi.SPI_HourSalary;
        }

        /// <summary>
        /// Calculates extra worktype work for a person and a periode given by the agreement and the SalaryPersonalInformation. I.e. pre-pay, post-pay, and real pay for worktypes given by the SalaryAgreement. Result is cashed within the SalaryPersonalInformation object
        /// </summary>
        private void CalculatePersonalWorktype(SalaryPersonalInformation spi)
        {
            SalaryPersonalWorktype spw = null;
            decimal sum = 0;

            // Each worktype can yield up to three rows, for pre-pay hours, post-pay hours and
            // ordinary hours, each only when positive.
            foreach (SalaryWorktypeSalary sws in spi.Agreement.SWSs)
            {
                if (sws.calc_TotalPre > 0)
                {
                    spw = _salaryPersonalWorktypeFactory.Create(spi);

                    spw.SPW_Hours = sws.calc_TotalPre;
                    spw.SPW_SalaryFactor = sws.SWS_PrePayFactor;
                    spw.SPW_Name = sws.WOT_Name + " " + spi.Agreement.SAA_PrePayText;
                    spi.SPWs.Add(spw);
                }
                if (sws.calc_TotalPost > 0)
                {
                    spw = _salaryPersonalWorktypeFactory.Create(spi);

                    spw.SPW_Hours = sws.calc_TotalPost;
                    spw.SPW_SalaryFactor = sws.SWS_PostPayFactor;
                    spw.SPW_Name = sws.WOT_Name + " " + spi.Agreement.SAA_PostPayText;
                    spi.SPWs.Add(spw);
                }
                if (sws.calc_TimeSum > 0)
                {
                    spw = _salaryPersonalWorktypeFactory.Create(spi);

                    spw.SPW_Hours = sws.calc_TimeSum;
                    spw.SPW_SalaryFactor = sws.SWS_SalaryFactor;
                    spw.SPW_Name = sws.WOT_Name;
                    spi.SPWs.Add(spw);
                }
            }

            sum = 0;
            foreach (SalaryPersonalWorktype spww in spi.SPWs)
            {
                // Every row in spi.SPWs is valued, not only those added above, and only the excess
                // over plain hourly pay counts: hour salary 200, factor 1.5 and 4 hours give 200 ×
                // 0.5 × 4 = 400, while factor 1 gives 0.
                spww.SPW_Value = spi.SPI_HourSalary * (spww.SPW_SalaryFactor - 1) * spww.SPW_Hours;
                sum += spww.SPW_Value;
            }
            spi.SPI_WorkTypesValue = sum;
        }

        /// <summary>
        /// Per-worktype bookkeeping between dates. Day counters advance on working days that are
        /// not holidays, or on every day when the matching SWS_CalMin flag is set, and then today's
        /// fields are cleared.
        /// </summary>
        private static void PrepareForNewDate(SalaryPersonalInformation spi, HolidayInfo hol, SalaryPersonalSchedule sps)
        {
            // Gone through all info for the date, time to prepare for the next date, so reset values
            foreach (SalaryWorktypeSalary sws in spi.Agreement.SWSs)
            {
                if ((sps.Workday && hol == null) || sws.SWS_CalMinPre)
                {
                    sws.calc_DaysSinceLastPeriod_Pre++;
                }

                if ((sps.Workday && hol == null) || sws.SWS_CalMinPay)
                {
                    sws.calc_DaysSinceLastPeriod_Pay++;
                }

                // A day without time for this worktype refills the remaining day quotas once the
                // gap exceeds the minimum interval. With SWS_MinPayDaysInterval 2, a counter of 3
                // resets calc_RemainingPayDays to SWS_PayDays.
                if (sws.calc_TimeToday == 0)
                {
                    if (sws.calc_DaysSinceLastPeriod_Pay > sws.SWS_MinPayDaysInterval)
                    {
                        sws.calc_RemainingPayDays = sws.SWS_PayDays;
                    }

                    if (sws.calc_DaysSinceLastPeriod_Pre > sws.SWS_MinPrePayInterval)
                    {
                        sws.calc_RemainingPrePayDays = sws.SWS_PrePayDays;
                    }
                }
                else
                {
                    // A day with time uses up one pre-pay day if it was marked pre, or one pay day
                    // if it was neither pre nor post; post days use up neither.
                    if ((sps.Workday && hol == null) || sws.SWS_CalPreDays)
                    {
                        if (sws.calc_TodayIsPre == true)
                        {
                            sws.calc_RemainingPrePayDays--;
                        }
                    }
                    if ((sps.Workday && hol == null) || sws.SWS_CalPayDays)
                    {
                        // The single & on two bools gives the same result as && here.
                        if (!sws.calc_TodayIsPre & !sws.calc_TodayIsPost)
                        {
                            sws.calc_RemainingPayDays--;
                        }
                    }
                }
                // Cleared so the next day's Calculate starts from zero time and no pre or post
                // marks.
                sws.calc_TimeToday = 0;
                sws.calc_TodayIsPost = false;
                sws.calc_TodayIsPre = false;
            }
        }

        /// <summary>
        /// Linear scan of the cached holidays, returning the first match or null; it sees only what
        /// the last LoadHolidayData kept.
        /// </summary>
        private HolidayInfo GetHolidayForDate(LocalDate dat)
        {
            foreach (HolidayInfo hol in mHolidayInfo)
            {
                if (hol.HOL_Date == dat)
                {
                    return hol;
                }
            }
            return null;
        }
    }

}
