/*
 * Copies the OFF_Id and OFF_Name columns of a DataRow into an Office object's properties.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Update.Installation.InstallPrograms
{
    public class Office
    {
        public int OFF_Id { get; set; }
        public string OFF_Name { get; set; }

        /// <summary>
        /// Returns false after logging if a column is missing or holds DBNull or another type;
        /// properties set before the failure keep their new values.
        /// </summary>
        public bool Load(System.Data.DataRow dr)
        {
            try
            {
                this.OFF_Id = (int)dr["OFF_Id"];
                this.OFF_Name = (string)dr["OFF_Name"];

                return true;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return false;
            }
        }
    }
}
