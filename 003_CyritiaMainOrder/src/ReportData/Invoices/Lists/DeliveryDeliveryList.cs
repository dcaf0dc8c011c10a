/*
 * Holds the deliveries grouped under a header delivery and totals their prices for the invoice.
 * Each total property walks the list on every read and adds up the property of the same name on
 * each Delivery. There is one set of _Standard totals and a matching set of _Customer totals. An
 * empty list yields 0 for every total.
 */
namespace Cyritia.Main.Order.ReportData.Invoices.Lists;

public class DeliveryDeliveryList : ReportDataListWithLookup<Delivery>
{
    private readonly Delivery mHeader;

    public DeliveryDeliveryList(Delivery hdr)
    {
        mHeader = hdr;
    }
    /// <summary>
    /// Stores the item as it is, with no linking or Associate call, unlike the sibling lists that
    /// set Delivery before storing.
    /// </summary>
    public override void Add(Delivery itm)
    {
        base.Add(itm);
    }
    /// <summary>
    /// Example: two deliveries with Price_Standard 120 and 80 give 200. Nothing is cached, so every
    /// read reflects deliveries added or changed since the last read.
    /// </summary>
    public decimal Price_Standard
    {
        get
        {
            decimal Price_Standard = 0;
            foreach (Delivery del in this)
            {
                Price_Standard += del.Price_Standard;
            }
            return Price_Standard;
        }
    }
    /// <summary>
    /// Sums each delivery's PriceWithoutDirectExpense_Standard. How that relates to Price_Standard
    /// and DirectExpensePrice_Standard is decided inside Delivery, not here.
    /// </summary>
    public decimal PriceWithoutDirectExpense_Standard
    {
        get
        {
            decimal PriceWithoutDirectExpense_Standard = 0;
            foreach (Delivery del in this)
            {
                PriceWithoutDirectExpense_Standard += del.PriceWithoutDirectExpense_Standard;
            }
            return PriceWithoutDirectExpense_Standard;
        }
    }
    /// <summary>
    /// The totals for delivery, add-on service, expense, direct expense and correction each sum one
    /// price component per delivery, in the same loop shape. Summing decimals raises
    /// OverflowException if a total exceeds the decimal range.
    /// </summary>
    public decimal DeliveryPrice_Standard
    {
        get
        {
            decimal DeliveryPrice_Standard = 0;
            foreach (Delivery del in this)
            {
                DeliveryPrice_Standard += del.DeliveryPrice_Standard;
            }
            return DeliveryPrice_Standard;
        }
    }
    public decimal AddServicePrice_Standard
    {
        get
        {
            decimal AddServicePrice_Standard = 0;
            foreach (Delivery del in this)
            {
                AddServicePrice_Standard += del.AddServicePrice_Standard;
            }
            return AddServicePrice_Standard;
        }
    }
    public decimal ExpensePrice_Standard
    {
        get
        {
            decimal ExpensePrice_Standard = 0;
            foreach (Delivery del in this)
            {
                ExpensePrice_Standard += del.ExpensePrice_Standard;
            }
            return ExpensePrice_Standard;
        }
    }
    public decimal DirectExpensePrice_Standard
    {
        get
        {
            decimal DirectExpensePrice_Standard = 0;
            foreach (Delivery del in this)
            {
                DirectExpensePrice_Standard += del.DirectExpensePrice_Standard;
            }
            return DirectExpensePrice_Standard;
        }
    }
    public decimal CorrectionPrice_Standard
    {
        get
        {
            decimal CorrectionPrice_Standard = 0;
            foreach (Delivery del in this)
            {
                CorrectionPrice_Standard += del.CorrectionPrice_Standard;
            }
            return CorrectionPrice_Standard;
        }
    }

    /// <summary>
    /// The tax total follows the same pattern and is not derived from the price totals above.
    /// </summary>
    public decimal Tax_Standard
    {
        get
        {
            decimal Tax_Standard = 0;
            foreach (Delivery del in this)
            {
                Tax_Standard += del.Tax_Standard;
            }
            return Tax_Standard;
        }
    }
    /// <summary>
    /// The customer totals mirror the standard ones, summing the _Customer counterpart of each
    /// delivery property. Example: deliveries with Price_Customer 50 and 70 give 120.
    /// </summary>
    public decimal Price_Customer
    {
        get
        {
            decimal Price_Customer = 0;
            foreach (Delivery del in this)
            {
                Price_Customer += del.Price_Customer;
            }
            return Price_Customer;
        }
    }
    public decimal PriceWithoutDirectExpense_Customer
    {
        get
        {
            decimal PriceWithoutDirectExpense_Customer = 0;
            foreach (Delivery del in this)
            {
                PriceWithoutDirectExpense_Customer += del.PriceWithoutDirectExpense_Customer;
            }
            return PriceWithoutDirectExpense_Customer;
        }
    }
    public decimal DeliveryPrice_Customer
    {
        get
        {
            decimal DeliveryPrice_Customer = 0;
            foreach (Delivery del in this)
            {
                DeliveryPrice_Customer += del.DeliveryPrice_Customer;
            }
            return DeliveryPrice_Customer;
        }
    }
    public decimal AddServicePrice_Customer
    {
        get
        {
            decimal AddServicePrice_Customer = 0;
            foreach (Delivery del in this)
            {
                AddServicePrice_Customer += del.AddServicePrice_Customer;
            }
            return AddServicePrice_Customer;
        }
    }
    public decimal ExpensePrice_Customer
    {
        get
        {
            decimal ExpensePrice_Customer = 0;
            foreach (Delivery del in this)
            {
                ExpensePrice_Customer += del.ExpensePrice_Customer;
            }
            return ExpensePrice_Customer;
        }
    }
    public decimal DirectExpensePrice_Customer
    {
        get
        {
            decimal DirectExpensePrice_Customer = 0;
            foreach (Delivery del in this)
            {
                DirectExpensePrice_Customer += del.DirectExpensePrice_Customer;
            }
            return DirectExpensePrice_Customer;
        }
    }
    public decimal CorrectionPrice_Customer
    {
        get
        {
            decimal CorrectionPrice_Customer = 0;
            foreach (Delivery del in this)
            {
                CorrectionPrice_Customer += del.CorrectionPrice_Customer;
            }
            return CorrectionPrice_Customer;
        }
    }
    /// <summary>
    /// Adds up each delivery's own customer tax; an empty list gives 0.
    /// </summary>
    public decimal Tax_Customer
    {
        get
        {
            decimal Tax_Customer = 0;
            foreach (Delivery del in this)
            {
                Tax_Customer += del.Tax_Customer;
            }
            return Tax_Customer;
        }
    }
}
