/*
 * Saves one customer export setting by sending every field to the k2_ces_save procedure. The
 * scalar the procedure returns comes back as an int through Util.CheckForNullInteger.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.CustomerExports;

namespace Cyritia.Main.Server.CustomerExports
{
	public class CustomerExport : ICustomerExport, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

		public CustomerExport(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Api, ACL_AccessLevel.Write)]
		public int Save(CustomerExportSetting ces)
		{
			// CES_Id is sent as given, with no zero-to-null mapping. Whatever the procedure
			// selects as its scalar becomes the int result; the return type cannot carry a null.
			return
				Util
					.CheckForNullInteger(
						_databaseAccess
							.ExecuteScalar("k2_ces_save",
								"OFF_Id", ces.OFF_Id,
								"CES_Id", ces.CES_Id, 
								"CES_Name", ces.CES_Name,
								"CES_Encoding", ces.CES_Encoding,
								"CES_ExportInterval", ces.CES_ExportInterval,
								"CES_TransformTemplate", ces.CES_TransformTemplate,
								"CES_Active", ces.CES_Active));
		}
	}
}
