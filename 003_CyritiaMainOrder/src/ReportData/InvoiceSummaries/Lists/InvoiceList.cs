/*
 * A list of Invoice items tied to one Summary. AddInvoice sets each invoice's Summary before
 * adding it. The inherited Add and the other List methods leave Summary unset.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData.InvoiceSummaries.Lists
{
    public class InvoiceList : List<Invoice>
    {
        private readonly Summary _summary;

        public InvoiceList(Summary summary)
        {
            _summary = summary;
        }

        #region Methods

        public void AddInvoice(Invoice itm)
        {
            itm.Summary = _summary;
            Add(itm);
        }

        #endregion //Methods
    }
}
