/*
 * Holds SearchModes numbered 1 to 4, so the default value 0 names no search mode.
 */
namespace Cyritia.Main.Model.Economy.Salaries
{
    public class Salary
    {
        public Salary() { }

        #region SearchModes enum

        public enum SearchModes : int
        {
            EmpFirstName = 1,
            EmpLastName = 2,
            SAP_Id = 3,
            AllInDatespan = 4,
        }

        #endregion
    }
}
