using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Order.CalculateWeights
{
    public class CollectionFreight
    {

        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        public CollectionFreight(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
        {
            this._orderDataStructureDataSource = orderDataStructureDataSource;
            this._cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// The value is compared as a decimal; a null first value counts as less than any positive
        /// limit. For example, null against 3 gives true, 5 against 3 gives false, and anything
        /// against 0 gives false.
        /// </summary>
        static bool DoubleIsLessThan(Object obj1, decimal dbl)
        {
            //returns true if the second parameter is positive and the value in the first parameter is less than it
            //It is ok if the first parameter is null (meaning the value it represents is not required)
            return dbl > decimal.Zero && (obj1 == null || Convert.ToDecimal(obj1) < dbl);
        }

        //----------------------------------------------------------------------------
        private bool CalcCollectionFreightWeights(Cyritia.Main.Order.Data.Delivery del, Cyritia.Main.Order.Data.Delivery UnsavedDelivery, ref decimal calcWeight, ref decimal calcVolume, ref decimal calcArea, ref decimal calcLoadMeter, ref int expectedFreights)
        {
            // All outputs are reset first, so a false return or an empty result leaves zeros
            // rather than stale values.
            calcWeight = 0;
            calcArea = 0;
            calcVolume = 0;
            calcLoadMeter = 0;
            expectedFreights = 0;
            int unsavedDelInvId = 0;
            if (UnsavedDelivery != null)
            {
                unsavedDelInvId = UnsavedDelivery.DEL_Id;
            }

            // The unsaved child's id is sent so the server can leave it out; its values are added
            // locally below instead.
            DataSet ds = _orderDataStructureDataSource.CalcCollectionFreightWeights(del.OFF_Id, del.DEL_Id, unsavedDelInvId);

            // A missing DataSet is a failure, while an empty one counts as success with zero
            // stored totals.
            if (Util.DataSetNothing(ds))
                return false;

            try
            {
                var row = Util.DataSetEmpty(ds) ? null : ds.Tables[0].Rows[0];
                // A null DEL_Id in the first row means no stored child deliveries, which leaves
                // the stored totals at zero.
                if (row != null && row["DEL_Id"] != DBNull.Value)
                {
                    calcWeight = Convert.ToDecimal(row["DEL_CalculatedWeight"]);
                    calcVolume = Convert.ToDecimal(row["DEL_CalculatedVolume"]);
                    calcArea = Convert.ToDecimal(row["DEL_CalculatedArea"]);
                    calcLoadMeter = Convert.ToDecimal(row["DEL_CalculatedLoadMeter"]);
                    expectedFreights = Convert.ToInt32(row["ExpectedFreights"]);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }

            // The unsaved child counts as one more expected freight on top of the stored ones.
            if (UnsavedDelivery != null)
            {
                calcWeight += Convert.ToDecimal(UnsavedDelivery.DEL_CalculatedWeight);
                calcVolume += Convert.ToDecimal(UnsavedDelivery.DEL_CalculatedVolume);
                calcArea += Convert.ToDecimal(UnsavedDelivery.DEL_CalculatedArea);
                calcLoadMeter += Convert.ToDecimal(UnsavedDelivery.DEL_CalculatedLoadMeter);
                expectedFreights++;
            }

            return true;
        }


        //----------------------------------------------------------------------------
        public bool UpdateCollectionFreightDimensions(Cyritia.Main.Order.Data.Delivery del)
        {
            //dont save delivery when there is no new 'UnsavedDelivery'
            return UpdateCollectionFreightDimensions(del, null);
        }


        //----------------------------------------------------------------------------
        public bool UpdateCollectionFreightDimensions(Cyritia.Main.Order.Data.Delivery del, Cyritia.Main.Order.Data.Delivery unsavedChildDelivery)
        {
            decimal calcWeight = 0;
            decimal calcVolume = 0;
            decimal calcArea = 0;
            decimal calcLoadMeter = 0;
            int expectedFreights = 0;

            //if 'invoice closed' set fields do not have to be re-calculated, otherwise data flow orders
            //<raises error '50101: InstantFreight 'Invoice closed' So calc will be accurate do not need
            //to call this funcction. REASON: because the list of package and orders assigned to them don't 
            //get rebuilt
            if (del.InvoiceClosed)
                return true;

            if (!CalcCollectionFreightWeights(del, unsavedChildDelivery, ref calcWeight, ref calcVolume, ref calcArea, ref calcLoadMeter, ref expectedFreights))
            {
                return false;
            }

            // The summed child values overwrite the parent's dimensions, even when they are zero.
            del.DEL_Weight = calcWeight;
            del.DEL_Area = calcArea;
            del.DEL_Volume = calcVolume;
            del.DEL_LoadMeter = calcLoadMeter;

            //if number of freights is more than already set number then reset number
            if (DoubleIsLessThan(del.DEL_ExpectedFreights, expectedFreights))
                del.DEL_ExpectedFreights = expectedFreights;

            // CalculateWeights runs only after the new dimensions are set, so it works from the
            // summed values.
            if (!del.CalculateWeights())
            {
                return false;
            }
            return true;
        }
    }

    public class CollectionFreightFactory : ICollectionFreightFactory
    {
        readonly IOrderDataStructure _orderDataStructureDataSource;
        readonly ICyritiaLogger _cyritiaLogger;
        public CollectionFreightFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        public CollectionFreight Create()
        {
            return new(_orderDataStructureDataSource, _cyritiaLogger);
        }
    }
}
