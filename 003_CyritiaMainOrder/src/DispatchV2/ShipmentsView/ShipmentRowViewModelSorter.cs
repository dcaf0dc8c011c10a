/*
 * Orders shipment rows for a list view. Compare first applies each sort description in order,
 * negating the result for descending columns. When every column ties, it falls back to a fixed
 * grouping. Rows are grouped by the DEL_Id of their container or parent shipment and then by
 * container type. Within a group the container row comes first, consigned children come before
 * unconsigned ones under a Consignments parent, and the remaining children follow SHI_Order.
 */
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public class ShipmentRowViewModelSorter : IComparer
    {
        private readonly List<MySortDescription> _sortDescriptions = new List<MySortDescription>();

        public ShipmentRowViewModelSorter(List<MySortDescription> sortDescriptions)
        {
            // The caller's list is kept by reference, so changes the caller makes to it later
            // alter the sort order of subsequent comparisons.
            _sortDescriptions = sortDescriptions;
        }

        public int Compare(object x, object y)
        {
            var sHelper1 = x as ShipmentRowViewModel;
            var sHelper2 = y as ShipmentRowViewModel;

            foreach (var sortDescription in _sortDescriptions)
            {
                int result = ShipmentRowViewModel.Compare(sortDescription.Column, sHelper1, sHelper2);
                if (result != 0)
                {
                    if (sortDescription.Direction == ListSortDirection.Ascending)
                    {
                        return result;
                    }
                    // A descending column returns the negated comparison; the first column that
                    // does not tie decides the order.
                    return -result;
                }
            }
            var shipmentIdCompare = sHelper1.ContainerOrContainerParentShipment.DEL_Id.CompareTo(sHelper2.ContainerOrContainerParentShipment.DEL_Id);
            if (shipmentIdCompare != 0)
            {
                return shipmentIdCompare;
            }
            if (sHelper1.ContainerType != sHelper2.ContainerType)
            {
                return ((int)sHelper1.ContainerType).CompareTo((int)sHelper2.ContainerType);
            }
            if (sHelper1.IsContainer && !sHelper2.IsContainer)
            {
                return -1;
            }
            if (!sHelper1.IsContainer && sHelper2.IsContainer)
            {
                return 1;
            }
            if (!sHelper1.IsContainer && !sHelper2.IsContainer)
            {
                // The Consignments rule checks only the first row's parent type; both rows must
                // still have a parent container.
                if (sHelper1.ParentContainer != null && sHelper2.ParentContainer != null && sHelper1.ParentContainer.ContainerType == ShipmentRowViewModel.ContainerTypes.Consignments)
                {
                    // Children without a consignment id (SHI_DEL_Id_Consignment of 0) sort after
                    // consigned children; two consigned children are ordered by SHI_Id.
                    if (sHelper1.Shipment.SHI_DEL_Id_Consignment == 0 && sHelper2.Shipment.SHI_DEL_Id_Consignment != 0)
                    {
                        return 1;
                    }
                    if (sHelper1.Shipment.SHI_DEL_Id_Consignment != 0 && sHelper2.Shipment.SHI_DEL_Id_Consignment == 0)
                    {
                        return -1;
                    }
                    if (sHelper1.Shipment.SHI_DEL_Id_Consignment != 0 && sHelper2.Shipment.SHI_DEL_Id_Consignment != 0)
                    {
                        if (sHelper1.SHI_Id != sHelper2.SHI_Id)
                        {
                            return sHelper1.SHI_Id.CompareTo(sHelper2.SHI_Id);
                        }
                    }
                }
                return sHelper1.Shipment.SHI_Order.CompareTo(sHelper2.Shipment.SHI_Order);
            }
            // Reached only when both rows are containers with equal DEL_Id and container type, so
            // they are treated as equal.
            return 0;
        }
    }
}
