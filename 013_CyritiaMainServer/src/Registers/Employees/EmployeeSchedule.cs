/*
 * Stores an employee's weekly working hours through stored procedures on an injected
 * IDatabaseAccess. One call reads all schedule rows for an employee, one saves a single weekday
 * entry and one deletes an entry. Unlike the model-based registers, it returns the raw DataSet and
 * takes separate values instead of a model. Times are NodaTime LocalTime values, and the optional
 * lunch break uses nullable LocalTime.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System.Data;
using NodaTime;
using Cyritia.Main.Server.Interfaces.Registers.Employees;

namespace Cyritia.Main.Server.Registers.Employees
{
    public class EmployeeSchedule : IEmployeeSchedule, IDatabaseAccesssProperty
    {
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        private readonly IDatabaseAccess _databaseAccess;

        public EmployeeSchedule(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.SCH, Tables.ACL_AccessLevel.EMPLOYEE)]
        public DataSet GetAllForEmployee(int OFF_Id, int EMP_Id)
        {
            // The DataSet is returned exactly as the procedure produced it, so callers read its
            // tables and columns directly.
            return _databaseAccess.ExecuteDataSet("k2_sch_get_all_for_employee",
                                        "OFF_Id", OFF_Id,
                                        "EMP_Id", EMP_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.Z_NONE, Tables.ACL_AccessLevel.EMPLOYEE)]
        public int Save(int OFF_Id, int SCH_Id, int SCH_EMP_Id, int SCH_Weekday, LocalTime SCH_StartWork,
            LocalTime SCH_EndWork, LocalTime? SCH_StartLunch, LocalTime? SCH_EndLunch)
        {
            // Work start and end are required by their type, while lunch start and end may be
            // null. The procedure's scalar passes through Util.CheckForNullInteger before it
            // becomes the method's int result.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sch_save",
                                                      "OFF_Id", OFF_Id,
                                                      "SCH_Id", SCH_Id,
                                                      "SCH_EMP_Id", SCH_EMP_Id,
                                                      "SCH_Weekday", SCH_Weekday,
                                                      "SCH_StartWork", SCH_StartWork,
                                                      "SCH_EndWork", SCH_EndWork,
                                                      "SCH_StartLunch", SCH_StartLunch,
                                                      "SCH_EndLunch", SCH_EndLunch));
        }

        [MethodAccess(Tables.AOB_AccessObject.Z_NONE, Tables.ACL_AccessLevel.EMPLOYEE)]
        public bool Delete(int OFF_Id, int SCH_Id)
        {
            // Identifies the entry by SCH_Id under OFF_Id and returns the bool that
            // ExecuteNonQuery reports.
            return _databaseAccess.ExecuteNonQuery("k2_sch_delete",
                        "OFF_Id", OFF_Id,
                        "SCH_Id", SCH_Id);
        }
    }
}
