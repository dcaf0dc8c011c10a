using Cyritia.Main.Utility;
using Cyritia.Main.Model.Economy.Payment;

namespace Cyritia.Main.Model.Economy.Invoices
{
    public class AutomaticPayment
    {
        #region AutoPaymentResult enum

        /// <summary>
        /// Success is 0 and errors are negative; NotSet is 1 so a result not yet assigned differs
        /// from both success and failure.
        /// </summary>
        public enum AutoPaymentResult
        {
            NotSet = 1,
            Success = 0,
            CorrectionIsGreaterThanReferer = -1,    // rättningen har större bruttobelopp (eller motsvarande) än ursprungsfakturan
            CorrectionIsNotNegative = -2,              // rättningen behöver ha ett negativt belopp
            GeneralError = -3,                          //  Den automatiska betalningen slog fel av någon anledning
            NoBillAdditionType = -4,                     // Det saknas en inställd kreditfaktura per påslagstyp (IPT_ABLT_Id_SUPBILLADD_ Id_SUPBILLADD)
            BillAdditionTypeTaxrateNotZero = -5   // Påslagstypen har en faktisk skatt att ta hänsyn till.
        }

        #endregion
    }
}
