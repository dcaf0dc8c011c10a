/*
 * Looks up an API key with the k2_api_verify_api_key procedure and builds the key model together
 * with the API objects it may access. The first result table supplies the key row, and an optional
 * second table lists one AAO_Id per granted object. An empty result returns null. Any exception is
 * logged and also returns null, so callers cannot tell a failure from an unknown key.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Api;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Api;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Api
{
	public class ApiKey : IApiKey, IDatabaseAccesssProperty
	{
		protected readonly ICyritiaLogger _cyritiaLogger;
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

		public ApiKey(
			ICyritiaLogger cyritiaLogger,
			IDatabaseAccess databaseAccess)
		{
			_cyritiaLogger = cyritiaLogger;
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Api, ACL_AccessLevel.Read)]
		public Model.Api.ApiKey VerifyApiKey(string apiKey)
		{
			try
			{
				DataSet ds =
						_databaseAccess
							.ExecuteDataSet("k2_api_verify_api_key",
								"ApiKey", apiKey);

				if (Util.DataSetEmpty(ds))
				{
					return null;
				}

				Model.Api.ApiKey maak = new();
				// Only the first row is read, so extra rows in the first table are ignored.
				maak.Load(ds.Tables[0].Rows[0]);

				if (ds.Tables.Count > 1)
				{
					foreach (DataRow row in ds.Tables[1].Rows)
					{
						// Each AAO_Id must be a non-null int for the cast to succeed. Duplicate
						// ids are added as many times as they occur.
						maak.Access.Add((AAO_ApiObject)(int)row["AAO_Id"]);
					}
				}

				return maak;

			}
			catch (Exception ex)
			{
				_cyritiaLogger.LogError(ex, "");
				return null;
			}
		}
	}
}
