/*
 * Declares the contract for SQL Server access through Microsoft.Data.SqlClient. It covers opening
 * and releasing connections, running transactions, and calling stored procedures or raw SQL to get
 * DataSets, ModelBase subclasses, scalars or a success flag. It also declares helpers that prepare
 * parameter values and convert times, with NodaTime dates and times among the accepted inputs.
 * Most execution methods have a second overload that takes an ExecuteSettings first. A
 * SqlTransaction returned by OpenNewConnectionAndBeginTransaction can be passed to the raw-SQL
 * methods, then ended by the commit or rollback method.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Cache;
using NodaTime;

namespace Cyritia.Main.Server
{
	public interface IDatabaseAccess
	{
		event EventHandler<NewStatusEventArgs> NewStatus;

		string LatestErrorMessage { get; set; }

		/// <summary>
		/// Pairs with ReleaseDatabaseConnection, which takes the returned SqlConnection back.
		/// </summary>
		SqlConnection AcquireDatabaseConnection(bool readOnly = false, bool useMaster = false);
		SqlTransaction OpenNewConnectionAndBeginTransaction();
		bool CommitTransactionAndCloseConnection(SqlTransaction transaction);

		DataSet ExecuteDataSet(string spName, params object[] args);
		DataSet ExecuteDataSet(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList);

		/// <summary>
		/// The new() constraint lets an implementation create each M with new M() before filling it
		/// from result rows.
		/// </summary>
		M ExecuteModel<M>(string storedProcedureName, params object[] keyValueList) where M : ModelBase, new();
		M ExecuteModel<M>(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList) where M : ModelBase, new();

		List<M> ExecuteModels<M>(string storedProcedureName, params object[] keyValueList) where M : ModelBase, new();
		List<M> ExecuteModels<M>(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList) where M : ModelBase, new();

		bool ExecuteNonQuery(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList);
		bool ExecuteNonQuery(string storedProcedureName, params object[] keyValueList);

		object ExecuteNonQueryParameterResult(string storedProcedureName, string outputParameterName, params object[] keyValueList);
		object ExecuteNonQueryParameterResult(ExecuteSettings settings, string storedProcedureName, string outputParameterName, params object[] keyValueList);

		object ExecuteScalar(string storedProcedureName, params object[] keyValueList);
		object ExecuteScalar(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList);

		/// <summary>
		/// The 7200-second default is a two-hour timeout, and a null transaction lets callers run
		/// outside any transaction.
		/// </summary>
		DataSet ExecuteSQLDataSet(string sql, int timeoutSeconds = 7200, bool useMaster = false, SqlTransaction transaction = null);
		bool ExecuteSQLNoResult(string sql, int timeoutSeconds = 7200, bool removeCollactions = true, bool useMaster = false, SqlTransaction transaction = null);
		object ExecuteSQLScalar(string sql, int timeoutSeconds = 7200, bool useMaster = false, SqlTransaction transaction = null);

		DataTable GetCacheVerificationDataTable(List<CacheVerificationData> items);
		DataTable GetIdDataTable(List<int> ids);

		List<M> LoadModels<M>(DataSet ds) where M : ModelBase, new();
		List<M> LoadModels<M>(DataTable dt) where M : ModelBase, new();

		/// <summary>
		/// These return object so one result can carry either the value or a null substitute. The
		/// overload is chosen by the argument's static type, so an already boxed int goes to the
		/// object overload.
		/// </summary>
		object NullIfZeroOrEmpty(bool? checkValue);
		object NullIfZeroOrEmpty(DateTime value);
		object NullIfZeroOrEmpty(DateTime? value);
		object NullIfZeroOrEmpty(decimal checkValue);
		object NullIfZeroOrEmpty(float checkValue);
		object NullIfZeroOrEmpty(int checkValue);
		object NullIfZeroOrEmpty(LocalDate? value);
		object NullIfZeroOrEmpty(LocalTime? value);
		object NullIfZeroOrEmpty(object value);
		object NullIfZeroOrEmpty(string value);
		object NullIfZeroOrLessOrEmpty(int? value);

		void OnNewStatus(string text, bool error);

		void ReleaseDatabaseConnection(SqlConnection dbc);

		void RollbackTransactionAndCloseConnection(SqlTransaction transaction);

		object DBNullIfNull(object o);

		DateTime? ConvertTimeFromUtc(DateTime? date, TimeZoneInfo timeZoneInfo);
		DateTime? ConvertTimeToUtc(DateTime? date, TimeZoneInfo timeZoneInfo);

		void SetupDatabaseCopyAndConnectionString(int? databaseInstanceNumber, bool changeGlobalConnectionString);
		void CreateDatabaseCopy(string databaseName, int databaseInstanceNumber);

	}
}
