/*
 * Copies the DTT_Id, DTT_Name and DTT_Default columns of a DataRow into a Terminology object's
 * properties.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Update.Installation.InstallPrograms
{
    public class Terminology
    {
        public int DTT_Id { get; set; }
        public string DTT_Name { get; set; }
        public bool DTT_Default { get; set; }

        /// <summary>
        /// Any missing column or failed cast, including DBNull, is logged and yields false, leaving
        /// earlier properties already assigned; true means all three were read.
        /// </summary>
        public bool Load(DataRow dr)
        {
            try
            {
                this.DTT_Id = (int)dr["DTT_Id"];
                this.DTT_Name = (string)dr["DTT_Name"];
                this.DTT_Default = (bool)dr["DTT_Default"];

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
