/*
 * Stands in for the user-question dialog with answers fixed in advance, so save and change flows
 * can run without a person clicking. Each nullable property either holds a canned result or a
 * radio-button choice for one question type, and null means no answer was set for that type.
 * ShowUserQuestions makes two passes over the questions it is given: the first refuses the whole
 * set if any question blocks saving, and the second walks the list in order. In that second pass
 * it writes radio choices into the questions as it goes and returns the first canned result it
 * meets. If no canned result applies, it returns DefaultAnswer.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Common.MockClasses
{
    /// <summary>
    /// The answers are plain settable properties, and ShowUserQuestions never clears them. One
    /// instance therefore gives the same answers on every call until the caller changes them.
    /// </summary>
    public class UserQuestionMock : IUserQuestionHandler
    {
        /// <summary>
        /// Properties without the Option suffix, apart from WarningDuplicateFreightBillNumber, are
        /// canned results. When one is non-null and its question type is reached in the list, its
        /// value becomes the return value of ShowUserQuestions and ends the scan.
        /// </summary>
        public bool? ConfirmSaveLimitedChangesForInvoicedDelivery { get; set; }
        public bool? ConfirmSaveConsignmentInvoicedCredited { get; set; }
        /// <summary>
        /// This property is read only to set FirstRadioButtonSelected on a ConfirmSaveNoPrice
        /// question and is never returned. A no-price question alone therefore still ends with
        /// DefaultAnswer.
        /// </summary>
        public bool? ConfirmSaveNoPriceOption { get; set; }
        public bool? ConfirmSaveZeroPriceCheckNotToBeInvoiced { get; set; }
        public bool? ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems { get; set; }
        public bool? ConfirmSavePriceItemsNullPricePriceCheckNotToBeInvoiced { get; set; }
        public bool? ConfirmSaveZeroPrice { get; set; }
        public bool? ConfirmSavePriceCheckReadyForInvoicing { get; set; }
        public bool? ConfirmSaveCustomerInactive { get; set; }
        public bool? ConfirmSaveCustomerOnlyAddress { get; set; }
        public bool? ConfirmSaveCustomerNotAllowedToOrder { get; set; }
        public bool? ConfirmSaveCustomerNotCreditWorthy { get; set; }
        public bool? ConfirmSaveNoResource { get; set; }
        public bool? ConfirmSaveResourceShareTotalIsNot100 { get; set; }
        public bool? ConfirmSaveContainerBusy { get; set; }
        public bool? ConfirmSaveCustomerProjectFormatNotValid { get; set; }
        public bool? ConfirmVehicleCapacityExceeded { get; set; }
        public bool? ConfirmRouteCapacityExceeded { get; set; }
        /// <summary>
        /// These two work as a pair. ConfirmSaveUnsavedChangesForDamages decides the result, and
        /// the Option value is applied only when that result is non-null.
        /// </summary>
        public bool? ConfirmSaveUnsavedChangesForDamages { get; set; }
        /// <summary>
        /// If this is set but ConfirmSaveUnsavedChangesForDamages is null, the question is skipped
        /// and this value is never written to the question.
        /// </summary>
        public bool? ConfirmSaveUnsavedChangesForDamagesOption { get; set; }
        public bool? ConfirmSaveUnsavedChangesForCorrections { get; set; }
        public bool? ConfirmSaveUnsavedChangesForCorrectionsOption { get; set; }
        /// <summary>
        /// Despite the Warning prefix, this behaves like the other canned results: a non-null value
        /// is returned as the answer.
        /// </summary>
        public bool? WarningDuplicateFreightBillNumber { get; set; }
        /// <summary>
        /// The ConfirmChange…Option properties only set FirstRadioButtonSelected on their question.
        /// They let the scan continue, so several such questions in one list can all receive their
        /// choice.
        /// </summary>
        public bool? ConfirmChangeValidOrderOption { get; set; }
        public bool? ConfirmChangeReadyForInvoicingOption { get; set; }
        public bool? ConfirmChangeNotToBeInvoicedOption { get; set; }
        public bool? ConfirmChangeNotToBeCreditedOption { get; set; }
        public bool? ConfirmChangeIncludeInStatisticsOption { get; set; }
        public bool? ConfirmChangeHideUntilScannedOption { get; set; }
        public bool? ConfirmChangeResetOrderDateOnFirstScanOption { get; set; }
        public bool? ConfirmChangeNoTerminalEDIOption { get; set; }
        public bool? ConfirmChangeConsolidateOnInscanOption { get; set; }
        public bool? ConfirmChangeDoNotExpectPodOption { get; set; }
        public bool? ConfirmChangeExludeFromTimeFailureOption { get; set; }
        /// <summary>
        /// Unlike its neighbours with the Option suffix, this is a canned result. A non-null value
        /// ends the scan and is returned.
        /// </summary>
        public bool? ConfirmChangePriceItems { get; set; }
        public bool? ConfirmChangeDeliveryTimesOption { get; set; }
        public bool? ConfirmChangeVehicleType { get; set; }
        public bool? ConfirmUpgradeToPayingCustomer { get; set; }
        public bool? ConfirmCopyReferenceCustomerToCustomer { get; set; }
        public bool? ConfirmReplaceNotifications { get; set; }
        public bool? ConfirmReplaceNotificationsEvenWithManualChanges { get; set; }
        public bool? ConfirmAddSubPriceItems { get; set; }
        public bool? ConfirmChangePriceItemsDefaultValues { get; set; }
        public bool? ConfirmChangeHiddenDeliveryOptions { get; set; }
        public bool? ConfirmChangePackageType { get; set; }

        public bool ShowForAllOccurencesCheckBox { get; set; }
        public Dictionary<UserQuestion.QuestionTypes, bool?> ShowForAllResponseLookup { get; set; }

        /// <summary>
        /// Never returns null, even though the return type allows it. Every exit returns false, the
        /// value of a non-null property, or DefaultAnswer. A null list makes the first foreach
        /// throw a NullReferenceException. An empty list skips both loops and returns
        /// DefaultAnswer.
        /// </summary>
        public bool? ShowUserQuestions(List<UserQuestion> questions)
        {
            // The blocking check is a separate pass that runs before any answer is looked at. A
            // blocking question anywhere in the list wins over a canned true placed earlier, and
            // in that case no radio choices are written.
            foreach (var question in questions)
            {
                // For example, with questions [ConfirmSaveZeroPrice, X] where X.BlocksSave is true
                // and ConfirmSaveZeroPrice is set to true, the method returns false and never
                // reaches the switch.
                if (question.BlocksSave)
                {
                    return false;
                }
            }

            // List order decides the outcome. With [ConfirmChangeValidOrder, ConfirmSaveZeroPrice,
            // ConfirmChangeNotToBeInvoiced], ConfirmChangeValidOrderOption = true,
            // ConfirmSaveZeroPrice = false and ConfirmChangeNotToBeInvoicedOption = false, the
            // scan runs as follows. The first question gets FirstRadioButtonSelected = true, the
            // second returns false, and the third is never visited, so its radio choice stays as
            // it was.
            foreach (var question in questions)
            {
                // Question types that have no case here, and cases whose property is null, fall
                // through with no effect, and the scan moves on to the next question.
                switch (question.QuestionType)
                {
                    case UserQuestion.QuestionTypes.ConfirmSaveLimitedChangesForInvoicedDelivery:
                        if (ConfirmSaveLimitedChangesForInvoicedDelivery != null)
                        {
                            // Returning inside the loop stops all later questions from being
                            // examined, including any radio choices they would have received.
                            return (bool)ConfirmSaveLimitedChangesForInvoicedDelivery;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveConsignmentInvoicedCredited:
                        if (ConfirmSaveConsignmentInvoicedCredited != null)
                        {
                            return (bool)ConfirmSaveConsignmentInvoicedCredited;
                        }
                        break;
                    // The enum member and the property differ in name. This case reads
                    // ConfirmSaveNoPriceOption and only sets the radio choice, so it never ends
                    // the scan.
                    case UserQuestion.QuestionTypes.ConfirmSaveNoPrice:
                        if (ConfirmSaveNoPriceOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmSaveNoPriceOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveZeroPriceCheckNotToBeInvoiced:
                        if (ConfirmSaveZeroPriceCheckNotToBeInvoiced != null)
                        {
                            return (bool)ConfirmSaveZeroPriceCheckNotToBeInvoiced;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems:
                        if (ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems != null)
                        {
                            return (bool)ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSavePriceItemsNullPricePriceCheckNotToBeInvoiced:
                        if (ConfirmSavePriceItemsNullPricePriceCheckNotToBeInvoiced != null)
                        {
                            return (bool)ConfirmSavePriceItemsNullPricePriceCheckNotToBeInvoiced;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveZeroPrice:
                        if (ConfirmSaveZeroPrice != null)
                        {
                            return (bool)ConfirmSaveZeroPrice;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSavePriceCheckReadyForInvoicing:
                        if (ConfirmSavePriceCheckReadyForInvoicing != null)
                        {
                            return (bool)ConfirmSavePriceCheckReadyForInvoicing;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveCustomerInactive:
                        if (ConfirmSaveCustomerInactive != null)
                        {
                            return (bool)ConfirmSaveCustomerInactive;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveCustomerOnlyAddress:
                        if (ConfirmSaveCustomerOnlyAddress != null)
                        {
                            return (bool)ConfirmSaveCustomerOnlyAddress;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveCustomerNotAllowedToOrder:
                        if (ConfirmSaveCustomerNotAllowedToOrder != null)
                        {
                            return (bool)ConfirmSaveCustomerNotAllowedToOrder;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveCustomerNotCreditWorthy:
                        if (ConfirmSaveCustomerNotCreditWorthy != null)
                        {
                            return (bool)ConfirmSaveCustomerNotCreditWorthy;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveNoResource:
                        if (ConfirmSaveNoResource != null)
                        {
                            return (bool)ConfirmSaveNoResource;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveResourceShareTotalIsNot100:
                        if (ConfirmSaveResourceShareTotalIsNot100 != null)
                        {
                            return (bool)ConfirmSaveResourceShareTotalIsNot100;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveContainerBusy:
                        if (ConfirmSaveContainerBusy != null)
                        {
                            return (bool)ConfirmSaveContainerBusy;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmSaveCustomerProjectFormatNotValid:
                        if (ConfirmSaveCustomerProjectFormatNotValid != null)
                        {
                            return (bool)ConfirmSaveCustomerProjectFormatNotValid;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmVehicleCapacityExceeded:
                        if (ConfirmVehicleCapacityExceeded != null)
                        {
                            return (bool)ConfirmVehicleCapacityExceeded;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmRouteCapacityExceeded:
                        if (ConfirmRouteCapacityExceeded != null)
                        {
                            return (bool)ConfirmRouteCapacityExceeded;
                        }
                        break;
                    // The radio choice is written before returning, so the caller can read both
                    // the result and the chosen option from the same question object.
                    case UserQuestion.QuestionTypes.ConfirmSaveUnsavedChangesForDamages:
                        if (ConfirmSaveUnsavedChangesForDamages != null)
                        {
                            if (ConfirmSaveUnsavedChangesForDamagesOption != null)
                            {
                                question.FirstRadioButtonSelected = (bool)ConfirmSaveUnsavedChangesForDamagesOption;
                            }
                            return (bool)ConfirmSaveUnsavedChangesForDamages;
                        }
                        break;
                    // Same pairing as the damages case: the Option value is applied only when
                    // ConfirmSaveUnsavedChangesForCorrections is non-null, and then that value is
                    // returned.
                    case UserQuestion.QuestionTypes.ConfirmSaveUnsavedChangesForCorrections:
                        if (ConfirmSaveUnsavedChangesForCorrections != null)
                        {
                            if (ConfirmSaveUnsavedChangesForCorrectionsOption != null)
                            {
                                question.FirstRadioButtonSelected = (bool)ConfirmSaveUnsavedChangesForCorrectionsOption;
                            }
                            return (bool)ConfirmSaveUnsavedChangesForCorrections;
                        }
                        break;
                    case UserQuestion.QuestionTypes.WarningDuplicateFreightBillNumber:
                        if (WarningDuplicateFreightBillNumber != null)
                        {
                            return (bool)WarningDuplicateFreightBillNumber;
                        }
                        break;
                    // From here on, the ConfirmChange… cases that read an Option property only
                    // mark the question's radio choice and break, leaving the result to later
                    // questions or DefaultAnswer.
                    case UserQuestion.QuestionTypes.ConfirmChangeValidOrder:
                        if (ConfirmChangeValidOrderOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeValidOrderOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeReadyForInvoicing:
                        if (ConfirmChangeReadyForInvoicingOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeReadyForInvoicingOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeNotToBeInvoiced:
                        if (ConfirmChangeNotToBeInvoicedOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeNotToBeInvoicedOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeNotToBeCredited:
                        if (ConfirmChangeNotToBeCreditedOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeNotToBeCreditedOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeIncludeInStatistics:
                        if (ConfirmChangeIncludeInStatisticsOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeIncludeInStatisticsOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeHideUntilScanned:
                        if (ConfirmChangeHideUntilScannedOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeHideUntilScannedOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeResetOrderDateOnFirstScan:
                        if (ConfirmChangeResetOrderDateOnFirstScanOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeResetOrderDateOnFirstScanOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeNoTerminalEDI:
                        if (ConfirmChangeNoTerminalEDIOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeNoTerminalEDIOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeConsolidateOnInscan:
                        if (ConfirmChangeConsolidateOnInscanOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeConsolidateOnInscanOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeDoNotExpectPod:
                        if (ConfirmChangeDoNotExpectPodOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeDoNotExpectPodOption;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeExludeFromTimeFailure:
                        if (ConfirmChangeExludeFromTimeFailureOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeExludeFromTimeFailureOption;
                        }
                        break;
                    // This change question is the exception among its neighbours: it returns its
                    // value instead of only marking a radio choice.
                    case UserQuestion.QuestionTypes.ConfirmChangePriceItems:
                        if (ConfirmChangePriceItems != null)
                        {
                            return (bool)ConfirmChangePriceItems;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeDeliveryTimes:
                        if (ConfirmChangeDeliveryTimesOption != null)
                        {
                            question.FirstRadioButtonSelected = (bool)ConfirmChangeDeliveryTimesOption;
                        }
                        break;
                    // The cases from here to the end of the switch are canned results again: each
                    // non-null value is returned at once.
                    case UserQuestion.QuestionTypes.ConfirmChangeVehicleType:
                        if (ConfirmChangeVehicleType != null)
                        {
                            return (bool)ConfirmChangeVehicleType;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmUpgradeToPayingCustomer:
                        if (ConfirmUpgradeToPayingCustomer != null)
                        {
                            return (bool)ConfirmUpgradeToPayingCustomer;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmCopyReferenceCustomerToCustomer:
                        if (ConfirmCopyReferenceCustomerToCustomer != null)
                        {
                            return (bool)ConfirmCopyReferenceCustomerToCustomer;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmReplaceNotifications:
                        if (ConfirmReplaceNotifications != null)
                        {
                            return (bool)ConfirmReplaceNotifications;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmReplaceNotificationsEvenWithManualChanges:
                        if (ConfirmReplaceNotificationsEvenWithManualChanges != null)
                        {
                            return (bool)ConfirmReplaceNotificationsEvenWithManualChanges;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmAddSubPriceItems:
                        if (ConfirmAddSubPriceItems != null)
                        {
                            return (bool)ConfirmAddSubPriceItems;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangePriceItemsDefaultValues:
                        if (ConfirmChangePriceItemsDefaultValues != null)
                        {
                            return (bool)ConfirmChangePriceItemsDefaultValues;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangeHiddenDeliveryOptions:
                        if (ConfirmChangeHiddenDeliveryOptions != null)
                        {
                            return (bool)ConfirmChangeHiddenDeliveryOptions;
                        }
                        break;
                    case UserQuestion.QuestionTypes.ConfirmChangePackageType:
                        if (ConfirmChangePackageType != null)
                        {
                            return (bool)ConfirmChangePackageType;
                        }
                        break;
                }
            }

            // Reached when nothing blocked the save and no question matched a non-null canned
            // result. Radio choices written earlier in the scan stay on the questions.
            return DefaultAnswer;
        }

        /// <summary>
        /// Defaults to true, so a freshly created mock approves every question set unless a
        /// question blocks saving.
        /// </summary>
        public bool DefaultAnswer { get; set; } = true;
    }
}
