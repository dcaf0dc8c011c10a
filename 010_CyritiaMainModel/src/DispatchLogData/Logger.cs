/*
 * Maps one logger row. Its id, number and name are cast directly and must be non-null, while the
 * optional minimum and maximum arrive as Decimal? through Util.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.DispatchLogData;

public class Logger
{
    public Int32 LOG_Id { get; set; }

    public Int32 LOG_Number { get; set; }

    public String LOG_Name { get; set; }

    public Decimal? LOG_Minimum { get; set; }

    public Decimal? LOG_Maximum { get; set; }

    public void Load(DataRow dr)
    {
        LOG_Id = (Int32)dr["LOG_Id"];
        LOG_Number = (Int32)dr["LOG_Number"];
        LOG_Name = (String)dr["LOG_Name"];
        LOG_Minimum = Util.CheckForNullableDecimal(dr["LOG_Minimum"]);
        LOG_Maximum = Util.CheckForNullableDecimal(dr["LOG_Maximum"]);
    }
}
