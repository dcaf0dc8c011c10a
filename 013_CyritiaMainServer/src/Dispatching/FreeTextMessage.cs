/*
 * Wraps three stored procedures that save a free-text message and mark it noticed or confirmed,
 * each keyed by an office id and a message id. Every call goes through the injected database
 * access, and the resulting DataSet is converted with DispatchV2.ParseDataContainer, so callers
 * always receive a DataContainer rather than raw tables. The class keeps no state beyond the
 * database access handed to the constructor.
 */
using System;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Dispatching
{
    public class FreeTextMessage : IFreeTextMessage, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public FreeTextMessage(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        
        /// <summary>
        /// Save uses one procedure for both new and existing messages. The optional reference ids
        /// pass through NullIfZeroOrEmpty, while the two flags, the text and the OFF_Id and FTM_Id
        /// values are sent unchanged.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Write)] 
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Write)]
		public DataContainer Save(
            int OFF_Id, 
            int FTM_Id, 
            int FTM_EMP_OFF_Id, 
            int FTM_EMP_Id,
            int FTM_EMP_Id_Outgoing, 
            int FTM_VHC_OFF_Id, 
            int FTM_VHC_Id,
            int FTM_SHI_Id,
            bool FTM_Outgoing,
            bool FTM_Confirmed,
            string FTM_Text,
            DateTime FTM_Created)
        {
            // When no employee is given, its office id is forced to zero as well, so both employee
            // columns reach NullIfZeroOrEmpty as zero together instead of an office id going out
            // without an employee. The vehicle check below does the same for the vehicle pair.
            if (FTM_EMP_Id == 0)
            {
                FTM_EMP_OFF_Id = 0;
            }

            if (FTM_VHC_Id == 0)
            {
                FTM_VHC_OFF_Id = 0;
            }

            return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_ftm_save",
                "OFF_Id", OFF_Id,
				"FTM_Id", FTM_Id,
				"FTM_EMP_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(FTM_EMP_OFF_Id),
				"FTM_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(FTM_EMP_Id),
				"FTM_EMP_Id_Outgoing", _databaseAccess.NullIfZeroOrEmpty(FTM_EMP_Id_Outgoing),
				"FTM_VHC_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(FTM_VHC_OFF_Id),
				"FTM_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(FTM_VHC_Id),
                "FTM_SHI_Id", _databaseAccess.NullIfZeroOrEmpty(FTM_SHI_Id),
				"FTM_Outgoing", FTM_Outgoing,
				"FTM_Confirmed", FTM_Confirmed,
				"FTM_Text", FTM_Text,
				"FTM_Created", _databaseAccess.NullIfZeroOrEmpty(FTM_Created)));
        }
        
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)] 
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
		public DataContainer SetNoticed(
            int OFF_Id,
            int FTM_Id)
		{
            return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_ftm_set_noticed",
                "OFF_Id", OFF_Id,
                "FTM_Id", FTM_Id));
		}
        
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)] 
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
		public DataContainer SetConfirmed(
            int OFF_Id,
            int FTM_Id)
		{
            return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_ftm_set_confirmed",
                "OFF_Id", OFF_Id,
                "FTM_Id", FTM_Id));
		}
    }
}
