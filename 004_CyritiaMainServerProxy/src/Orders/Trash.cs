/*
 * Forwards two delivery state changes to the injected caller, marking a delivery as missed or
 * trashing it. Each returns the Boolean from RestCall.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class Trash  : ITrash
    {
		private readonly ICallerBase _callerBase;

        public Trash(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		/// <summary>
		/// DEL_MissedFactor is nullable, so null is sent as is when no factor is given.
		/// </summary>
		public System.Boolean MissDelivery(System.Int32 OFF_Id, System.Int32 DEL_Id, System.Int32 USR_Id, System.Decimal? DEL_MissedFactor)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersTrash/MissDelivery/", new TrashMissDeliveryParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id, USR_Id = USR_Id, DEL_MissedFactor = DEL_MissedFactor }, null);
		}

		/// <summary>
		/// DEL_DEL_Id_Combination, EDT_Id and ApplyFee are copied into the parameter unchecked.
		/// </summary>
		public System.Boolean TrashDelivery(System.Int32 OFF_Id, System.Int32 DEL_Id, System.Int32 DEL_DEL_Id_Combination, System.Int32 USR_Id, System.Int32 EDT_Id, System.Boolean ApplyFee)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersTrash/TrashDelivery/", new TrashTrashDeliveryParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id, DEL_DEL_Id_Combination = DEL_DEL_Id_Combination, USR_Id = USR_Id, EDT_Id = EDT_Id, ApplyFee = ApplyFee }, null);
		}

    }
}
