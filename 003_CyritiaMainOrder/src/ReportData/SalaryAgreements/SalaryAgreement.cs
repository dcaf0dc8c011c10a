namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using System;
using System.Collections;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

    /// <summary>
    /// handels all salaryvariables and funktions for a salaryagreement
    /// </summary>
    public class SalaryAgreement : SalaryAgreementObject {
        /// <summary>
        /// Id of a related record; zero when the database column is null, since the value is read
        /// through Util.CheckForNullInteger.
        /// </summary>
        public int SAA_REP_Id;
        public int SAA_REP_Id_Specification;

        public string SAA_Name;
        public string SAA_Descr;
        public string SAA_PrePayText;
        public string SAA_PostPayText;
        public string SAA_NoWorkText;

        public decimal SAA_MonthHours;
        public decimal SAA_OverTimeFactor;
        public decimal SAA_UnderTimeFactor;
        public decimal SAA_PensionFactor;
        public decimal SAA_UnemploymentFactor;

        public bool SAA_BalanceWeekly;
        public bool SAA_HourSalaryAgreement;
        public bool SAA_AdjustCommission;

        public bool SAA_Default;
        public bool SAA_Active;

        /// <summary>
        /// Each loaded row is added as returned by its helper, so an entry is null when that row
        /// failed to load; later loops over these lists cast every entry to the item type.
        /// </summary>
        public ArrayList SACs = new ArrayList();
        public ArrayList SAPs = new ArrayList();
        public ArrayList SADs = new ArrayList();
        public ArrayList SWSs = new ArrayList();

        /// <summary>
        /// True only when at least one salary addition row was loaded into SADs.
        /// </summary>
        public bool HasAgreementDetails {
            get {
                if (SADs.Count <=0 ) {
                return false;
                } else {
                    return true;
                }
            }
        }

        protected readonly ISalaryWorktypeSalaryHelperFactory _salaryWorktypeSalaryHelperFactory;
        protected readonly ISalaryDetailHelperFactory _salaryDetailHelperFactory;
        protected readonly ISalaryAgreementProgressiveTaxHelperFactory _salaryAgreementProgressiveTaxHelperFactory;
        protected readonly ISalaryAgreementCommissionHelperFactory _salaryAgreementCommissionHelperFactory;

        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IAgreement _salaryAgreementDataAccess;

        /// <summary>
        /// clears all calculation variables
        /// </summary>
        public void Clean() {
            // Resets only the per-work-type calculation totals; the agreement settings and the
            // other lists are left as loaded.
            foreach (SalaryWorktypeSalary sws in SWSs) {
                sws.Clean();
            }
        }

        /// <summary>
        /// Loads data from the database
        /// </summary>
        /// <param name="OFF_Id">office id to load from</param>
        /// <param name="SAA_Id">salaryagreement id to load</param>
        /// <returns>true if successfull, else false</returns>
        public bool Load(int OFF_Id, int SAA_Id) {
            // The data set is expected to hold five tables in a fixed order: the agreement row,
            // commissions, progressive tax brackets, salary additions and work type settings.
            DataSet DS = _salaryAgreementDataAccess.GetAgreementStructure(OFF_Id, SAA_Id);
            return LoadFromDb(DS);
        }

        /// <summary>
        /// loads data into class from database
        /// </summary>
        /// <param name="ds">dataset with all relevant data</param>
        /// <returns>true if all ok, else false</returns>
        public bool LoadFromDb(DataSet ds) {
            // Any missing column, DBNull in a cast field or empty first table throws, is logged,
            // and yields false; fields already assigned before the failure keep their new values.
            DataRow dr = null;
            try {
                // Only the first row of table 0 is read; further rows are ignored.
                dr = ds.Tables[0].Rows[0];
                OFF_Id = (int)dr["OFF_Id"];
                SAA_Id = (int)dr["SAA_Id"];
                SAA_REP_Id = Util.CheckForNullInteger(dr["SAA_REP_Id"]);
                SAA_REP_Id_Specification = Util.CheckForNullInteger(dr["SAA_REP_Id_Specification"]);
                SAA_Name = (string)dr["SAA_Name"];
                SAA_Descr = (string)dr["SAA_Descr"];
                SAA_PrePayText = (string)dr["SAA_PrePayText"];
                SAA_PostPayText = (string)dr["SAA_PostPayText"];
                SAA_NoWorkText = (string)dr["SAA_NoWorkText"];
                SAA_MonthHours = (decimal)dr["SAA_MonthHours"];
                SAA_OverTimeFactor = (decimal)dr["SAA_OverTimeFactor"];
                SAA_UnderTimeFactor = (decimal)dr["SAA_UnderTimeFactor"];
                // The column name is spelled "SAA_Pensionfactor" here, unlike the field, so it
                // must match the result set exactly.
                SAA_PensionFactor = (decimal)dr["SAA_Pensionfactor"];
                SAA_UnemploymentFactor = (decimal)dr["SAA_UnemploymentFactor"];
                SAA_BalanceWeekly = (bool)dr["SAA_BalanceWeekly"];
                SAA_HourSalaryAgreement = (bool)dr["SAA_HourSalaryAgreement"];
                SAA_AdjustCommission = (bool)dr["SAA_AdjustCommission"];
                SAA_Default = (bool)dr["SAA_Default"];
                SAA_Active = (bool)dr["SAA_Active"];
                // Lists are cleared before filling so a reload replaces, rather than appends to,
                // earlier content.
                SACs.Clear();
                foreach (DataRow lDr in ds.Tables[1].Rows) {
                    SalaryAgreementCommissionHelper sach = _salaryAgreementCommissionHelperFactory.Create();
                    SACs.Add(sach.LoadFromDB(lDr));
                }
                SAPs.Clear();
                foreach (DataRow lDr in ds.Tables[2].Rows) {
                    SalaryAgreementProgressiveTaxHelper sapth = _salaryAgreementProgressiveTaxHelperFactory.Create();
                    SAPs.Add(sapth.LoadFromDB(lDr));
                }
                SADs.Clear();
                // Each salary addition loads its own time rules through a further database call,
                // so this loop makes one extra query per row.
                foreach (DataRow lDr in ds.Tables[3].Rows) {
                    SalaryDetailHelper sdh = _salaryDetailHelperFactory.Create();
                    SADs.Add(sdh.LoadFromDB(lDr));
                }
                SWSs.Clear();
                foreach (DataRow lDr in ds.Tables[4].Rows) {
                    SalaryWorktypeSalaryHelper swsh = _salaryWorktypeSalaryHelperFactory.Create();
                    SWSs.Add(swsh.LoadFromDB(lDr));
                }
            } catch (Exception e) {
                _cyritiaLogger.LogError(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// saving the SalaryAgreement and all attached data to the database
        /// </summary>
        /// <returns>SAA_Id</returns>
        [MethodAccess(ACL_AccessLevel.Insert)]
        public int SaveToDb() {
            // The agreement is saved first because the returned SAA_Id is stamped onto every child
            // before the child is saved; for a new agreement the children would otherwise carry
            // the old id.
            SAA_Id = _salaryAgreementDataAccess.Save(
                OFF_Id, SAA_Id, SAA_REP_Id, SAA_REP_Id_Specification, SAA_Name, SAA_Descr,
                SAA_PrePayText, SAA_PostPayText, SAA_NoWorkText, SAA_MonthHours, SAA_OverTimeFactor,
                SAA_UnderTimeFactor, SAA_PensionFactor, SAA_UnemploymentFactor, SAA_BalanceWeekly, SAA_HourSalaryAgreement,
                SAA_AdjustCommission
            );
            // Only items marked DoSave or DoDelete touch the database; Unchanged items are
            // skipped. State is not reset here after saving.
            foreach (SalaryAgreementCommission sac in SACs) {
                if (sac.State == States.DoSave) {
                    sac.OFF_Id = OFF_Id;
                    sac.SAA_Id = SAA_Id;
                    sac.SaveToDB();
                } else if (sac.State == States.DoDelete) {
                    sac.DeleteFromDB();
                }
            }
            foreach (SalaryAgreementProgressiveTax sap in SAPs) {
                if (sap.State == States.DoSave) {
                    sap.OFF_Id = OFF_Id;
                    sap.SAA_Id = SAA_Id;
                    sap.SaveToDB();
                } else if (sap.State == States.DoDelete) {
                    sap.DeleteFromDB();
                }
            }
            // Work type settings are only ever saved, never deleted, and salary additions in SADs
            // are not saved at all by this method.
            foreach (SalaryWorktypeSalary sws in SWSs) {
                if (sws.State == States.DoSave) {
                    sws.OFF_Id = OFF_Id;
                    sws.SAA_Id = SAA_Id;
                    sws.SaveToDB();
                }
            }
            return SAA_Id;
        }

        public SalaryAgreement(
            ISalaryWorktypeSalaryHelperFactory salaryWorktypeSalaryHelperFactory,
            ISalaryDetailHelperFactory salaryDetailHelperFactory,
            ISalaryAgreementProgressiveTaxHelperFactory salaryAgreementProgressiveTaxHelperFactory,
            ISalaryAgreementCommissionHelperFactory salaryAgreementCommissionHelperFactory,
            IAgreement salaryAgreementDataAccess,
            ICyritiaLogger cyritiaLogger
        ) {
            _salaryWorktypeSalaryHelperFactory = salaryWorktypeSalaryHelperFactory;
            _salaryDetailHelperFactory = salaryDetailHelperFactory;
            _salaryAgreementProgressiveTaxHelperFactory = salaryAgreementProgressiveTaxHelperFactory;
            _salaryAgreementCommissionHelperFactory = salaryAgreementCommissionHelperFactory;
            _salaryAgreementDataAccess = salaryAgreementDataAccess;
            _cyritiaLogger = cyritiaLogger;
        }
    }

}
