/*
 * A list of Header items with no owner. It keeps the base Add unchanged, so nothing is set on the
 * items when they are added.
 */
#region Using Directives


using Cyritia.Main.Order.ReportData.Invoices;
#endregion

namespace Cyritia.Main.Order.ReportData.Invoices.Lists
{
    public class HeaderList : ReportDataListWithLookup<Header>
    {
        

        #region Constructors

        public HeaderList()
        {
            
        }
        #endregion //Constructors
    }
}
