/*
 * Holds the keys that identify a reference pricing unit and resolves them to a stored record.
 * Callers set the office and related ids, then call GetOrCreate, which fills in the unit's own id
 * and its delivery invoice status from the row that the data structure returns.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Order.Price
{
    internal class ReferencePricingUnit
    {
        private int _OFF_Id;
        private int _RPU_Id;
        private RPT_ReferencePricingUnitType _RPU_RPT_Id;
        private DIS_DeliveryInvoiceStatus _RPU_DIS_Id;
        private int _RPU_DEL_Id;
        private int _RPU_PAS_Id;
        private int _RPU_PEX_Id;
        private int _RPU_PIT_Id;
        private int _RPU_DCO_Id;

        internal int OFF_Id { get => _OFF_Id; set => _OFF_Id = value; }
        internal int RPU_Id { get => _RPU_Id; set => _RPU_Id = value; }
        internal RPT_ReferencePricingUnitType RPU_RPT_Id { get => _RPU_RPT_Id; set => _RPU_RPT_Id = value; }
        internal DIS_DeliveryInvoiceStatus RPU_DIS_Id { get => _RPU_DIS_Id; set => _RPU_DIS_Id = value; }
        internal int RPU_DEL_Id { get => _RPU_DEL_Id; set => _RPU_DEL_Id = value; }
        internal int RPU_PAS_Id { get => _RPU_PAS_Id; set => _RPU_PAS_Id = value; }
        internal int RPU_PEX_Id { get => _RPU_PEX_Id; set => _RPU_PEX_Id = value; }
        internal int RPU_PIT_Id { get => _RPU_PIT_Id; set => _RPU_PIT_Id = value; }
        internal int RPU_DCO_Id { get => _RPU_DCO_Id; set => _RPU_DCO_Id = value; }

        /// <summary>
        /// The unit starts with the given type, and every other id stays zero until it is set
        /// through the properties. Set them before calling GetOrCreate, because they form the
        /// lookup key.
        /// </summary>
        internal ReferencePricingUnit(RPT_ReferencePricingUnitType RPT_Id)
        {
            _RPU_RPT_Id = RPT_Id;
        }

        internal void GetOrCreate(IOrderDataStructure ods)
        {
            var ds = ods.GetOrCreateReferencePricingUnit(_OFF_Id,
                (int)_RPU_RPT_Id,
                _RPU_DEL_Id,
                _RPU_PAS_Id,
                _RPU_PEX_Id,
                _RPU_PIT_Id,
                _RPU_DCO_Id);
            // Only the first row of the first table is read, so the call must return the matched
            // or created unit there; an empty result fails at this line.
            var r = ds.Tables[0].Rows[0];
            _RPU_Id = (int)r["RPU_Id"];
            _RPU_DIS_Id = (DIS_DeliveryInvoiceStatus)r["RPU_DIS_Id"];
        }
    }
}
