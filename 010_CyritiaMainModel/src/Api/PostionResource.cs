/*
 * Maps one position row onto an object that carries an id, number, name, coordinates, speed, time
 * and a logged-on flag.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Api
{
    public class PostionResource : ModelBase
    {
        public int Id { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public decimal Longitude { get; set; }
        public decimal Latitude { get; set; }
        public decimal Speed { get; set; }
        public DateTime Time { get; set; }
        public bool LoggedOn { get; set; }

        /// <summary>
        /// Needs the same columns as Load, because it only delegates to it.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Every column is unboxed directly, so a DBNull value throws InvalidCastException, and
        /// Longitude, Latitude and Speed must arrive boxed as decimal, not double.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["Id"];
            Number = (string)dr["Number"];
            Name = (string)dr["Name"];
            Longitude = (decimal)dr["Longitude"];
            Latitude = (decimal)dr["Latitude"];
            Speed = (decimal)dr["Speed"];
            Time = (DateTime)dr["Time"];
            LoggedOn = (bool)dr["LoggedOn"];
        }
    }
}
