/*
 * Saves single logger readings and loads a summary of readings and positions for an office over a
 * date range. Load fetches a three-table DataSet through GetLogData, with loggers first, then
 * readings, then positions. It folds readings that share a timestamp into one Data entry that
 * holds a value per logger. It then pairs each entry with the latest position before it.
 * SaveLogData hands the procedure's result set to DispatchV2.ParseDataContainer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.DispatchLogData;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching.LogData;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Dispatching.LogData
{
	public class LogData : ILogData, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

		public LogData(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Export, ACL_AccessLevel.Write)]
		public DataContainer SaveLogData(
			int OFF_Id,
			int LDA_Id,
			int LDA_EMP_Id,
			int LDA_VHC_Id,
			int LDA_Logger,
			decimal LDA_Value,
			DateTime LDA_Time)
		{
			// EMP and VHC ids go through NullIfZeroOrEmpty, while OFF_Id, LDA_Id and the logger
			// are sent as given.
			return
				Dispatching.DispatchV2.ParseDataContainer(
					_databaseAccess
						.ExecuteDataSet("k2_sw_lda_save_log_data",
							"OFF_Id", OFF_Id,
							"LDA_Id", LDA_Id,
							"LDA_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(LDA_EMP_Id),
							"LDA_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(LDA_VHC_Id),
							"LDA_Logger", LDA_Logger,
							"LDA_Value", LDA_Value,
							"LDA_Time ", LDA_Time));
		}

		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Read)]
		public DataSet GetLogData(
			int OFF_Id,
			int LDA_EMP_Id,
			int LDA_VHC_Id,
			DateTime DateFrom,
			DateTime DateTo)
		{
			return
				_databaseAccess
					.ExecuteDataSet("k2_sw_lda_get_log_data",
						"OFF_Id", OFF_Id,
						"LDA_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(LDA_EMP_Id),
						"LDA_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(LDA_VHC_Id),
						"DateFrom", DateFrom,
						"DateTo", DateTo);
		}

		/// <summary>
		/// Expects the readings table sorted by time. The grouping only merges consecutive rows
		/// with an equal LDA_Time, so unsorted rows with one timestamp would yield several entries.
		/// </summary>
		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Read)]
		public Summary Load(
			int OFF_Id,
			int EMP_Id,
			int VHC_Id,
			DateTime dateFrom,
			DateTime dateTo)
		{
			Summary sum = new Summary();

			// loggers
			Dictionary<int, Logger> loggers = new Dictionary<int, Logger>();
			LogData cld = new LogData(_databaseAccess);
			DataSet ds = cld.GetLogData(OFF_Id, EMP_Id, VHC_Id, dateFrom, dateTo);
			// Returns null, not an empty Summary, when the set is empty. Otherwise Tables[1] and
			// Tables[2] are indexed directly, so the procedure must return at least three tables.
			if (Util.DataSetEmpty(ds))
			{
				return null;
			}

			foreach (DataRow row in ds.Tables[0].Rows)
			{
				Logger logger = new Logger();
				logger.Load(row);
				sum.Loggers.Add(logger);
				// The map lets readings find their logger by id. A repeated LOG_Id keeps the last
				// row in the map but adds both rows to sum.Loggers.
				loggers[logger.LOG_Id] = logger;
			}

			Data data = null;
			foreach (DataRow row in ds.Tables[1].Rows)
			{
				// loggers data
				int LDA_LOG_Id = (int)row["LDA_LOG_Id"];
				decimal? LDA_Value = row["LDA_Value"] as decimal?;
				DateTime LDA_Time = (DateTime)row["LDA_Time"];

				// A new entry starts on the first row and whenever the time changes. Example: rows
				// (log 1, 10:00, 5), (log 2, 10:00, 7), (log 1, 10:01, null) give a 10:00 entry
				// with Values {1:5, 2:7} and a 10:01 entry with no values.
				if (data == null || data.Time != LDA_Time)
				{
					if (data != null)
					{
						sum.LogValues.Add(data);
						data.CalculateValues();
					}
					// The entry's Logger is the logger of the first row at that time. A LDA_LOG_Id
					// missing from the loggers table throws KeyNotFoundException here.
					data =
						new Data()
						{
							Time = LDA_Time,
							Logger = loggers[LDA_LOG_Id]
						};
				}

				// Null values are skipped, so an entry can have no values. A second row for the
				// same logger and time overwrites the first.
				if (LDA_Value != null)
				{
					data.Values[LDA_LOG_Id] = LDA_Value.Value;
				}
			}
			// Flushes the last group, which the loop never adds because no later time follows it.
			if (data != null)
			{
				data.CalculateValues();
				sum.LogValues.Add(data);
			}

			// positions
			foreach (DataRow row in ds.Tables[2].Rows)
			{
				Position position = new Position();
				position.Load(row);
				sum.Positions.Add(position);
			}

			// Positions must be ordered by time. Each reading takes the latest position strictly
			// earlier than its own time, or the one carried over from the previous reading. Every
			// position up to and including the final one can be assigned; with positions at
			// 10:00, 10:05 and 10:10, all three can be used.
			int positionIndex = 0;
			Position position1 = null;
			Position position2 = null;
			if (positionIndex < sum.Positions.Count)
			{
				position1 = sum.Positions[positionIndex];
			}
			foreach (Data data1 in sum.LogValues)
			{
				// Without this, an entry with no earlier unused position would keep a null
				// Position even though an earlier one applies. Example: with positions 9:59 and
				// 10:00, a reading at 10:00 gets 9:59 because 10:00 is not strictly earlier, and a
				// reading at 10:02 then gets 10:00.
				data1.Position = position2;
				while (position1 != null && position1.Time < data1.Time)
				{
					data1.Position = position1;
					position2 = position1;
					positionIndex++;
					if (positionIndex < sum.Positions.Count)
					{
						position1 = sum.Positions[positionIndex];
					}
					else
					{
						position1 = null;
					}
				}
			}

			return sum;
		}
	}
}
