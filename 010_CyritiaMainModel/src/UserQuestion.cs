/*
 * Describes a message shown to the user and the reply it expects, such as a question, warning,
 * validation or error. Type sets the kind of message, ResponseType sets the buttons offered, and
 * QuestionType names the specific case. The text properties and the two radio-button options fill
 * the dialog, and BlocksSave and the ForAll flags steer what the caller does with the answer.
 */
using System;
using System.Text.Json.Serialization;
using NodaTime;

namespace Cyritia.Main.Model
{
    public class UserQuestion : ModelBase
    {
        /// <summary>
        /// The numbering starts at 1, so a Type left at its default of 0 names no member. The
        /// constructor does not set Type.
        /// </summary>
        public enum Types
        {
            Question = 1,
            Option = 2,
            Information = 3,
            Warning = 4,
            Error = 5,
            Validation = 6,
            Exception = 7,
        }

        /// <summary>
        /// Null = 0 is the default, so a new UserQuestion expects no response until ResponseType is
        /// set.
        /// </summary>
        public enum ReponseTypes
        {
            Null = 0,
            Ok = 1,
            YesNo = 2,
            SaveCancel = 3,
            OkCancel = 4,
            YesNoCancel = 5,
        }

        /// <summary>
        /// The values run from 1 to 109 with no gaps, and new cases take the next number. By
        /// default System.Text.Json writes enums as their numbers, so changing an existing number
        /// changes what is sent. A QuestionType left at 0 names no member.
        /// </summary>
        public enum QuestionTypes
        {
            ConfirmChangePriceItems = 1,
            ConfirmChangeDeliveryTimes = 2,
            ConfirmChangeReadyForInvoicing = 3,
            ConfirmChangeValidOrder = 4,
            ConfirmChangeVehicleType = 5,
            ConfirmUpgradeToPayingCustomer = 6,
            WarningCustomerBarred = 7,            
            ConfirmCopyReferenceCustomerToCustomer = 8,
            ConfirmReplaceNotifications = 9,
            ConfirmReplaceNotificationsEvenWithManualChanges = 10,
            ConfirmChangeNotToBeInvoiced = 11,
            WarningLastPackageIdUsed = 12,
            ConfirmChangeResetOrderDateOnFirstScan = 13,
            ConfirmAddSubPriceItems = 14,
            ConfirmChangePriceItemsDefaultValues = 15,
            ConfirmChangeDoNotExpectPod = 16,
            ConfirmChangeConsolidateOnInscan = 17,
            ConfirmChangeExludeFromTimeFailure = 18,
            ConfirmChangeNoTerminalEDI = 19,
            ConfirmChangeHideUntilScanned = 20,
            ConfirmChangeNotToBeCredited = 21,
            ConfirmSaveCustomerInactive = 22,
            ConfirmSaveLimitedChangesForInvoicedDelivery = 23,
            ValidationPriceItemResourceMissing = 24,
            ErrorSavingDelivery = 25,
            ValidationResourceMandatory = 26,
            ConfirmSaveContainerBusy = 27,
            ConfirmSaveCustomerNotCreditWorthy = 28,
            ConfirmSaveCustomerProjectFormatNotValid = 29,
            ConfirmSaveCustomerOnlyAddress = 30,
            ConfirmSaveCustomerNotAllowedToOrder = 31,
            ConfirmSaveResourceShareTotalIsNot100 = 32,
            ConfirmSaveNoResource = 33,
            ValidationSaveInvoicedOrderAccessRights = 34,
            ConfirmSavePriceCheckReadyForInvoicing = 35,
            ConfirmSaveNoPrice = 36,
            ConfirmSaveZeroPrice = 37,
            ConfirmSaveZeroPriceCheckNotToBeInvoiced = 38,
            ConfirmVehicleCapacityExceeded = 39,
            ConfirmChangeIncludeInStatistics = 40,
            ConfirmSaveUnsavedChangesForDamages = 41,
            ConfirmSaveUnsavedChangesForCorrections = 42,
            ConfirmChangeHiddenDeliveryOptions = 43,
            WarningDuplicateFreightBillNumber = 44,
            ValidationCannotRemovePackageWithActivePackagePod = 45,
            ConfirmChangePackageType = 46,
            ConfirmSaveNewerChangeExists = 47,
            ConfirmSaveNewerChangeExistsMajorChange = 48,
            ConfirmSaveConsignmentInvoicedCredited = 49,
            ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems = 50,
            ConfirmSavePriceItemsNullPricePriceUnCheckReadyForInvoicing = 51,
            ConfirmDeleteFerryAddress = 52,
            ConfirmRouteCapacityExceeded = 53,
            InvoiceClosedBecauseStatus = 54,
            DELValidOrder = 55,
            DELReadyForInvocing = 56,
            DELNotToBeInvoiced = 57,
            DELNotToBeCredited = 58,
            DELIncludedInStatistics = 59,
            DELHideUntilScanned = 60,
            DELResetOrderDateOnFirstScan = 61,
            DELNoTerminalEDI = 62,
            DELConsolidateOnInscan = 63,
            DELDoNotExpectPod = 64,
            DELExcludeFromTimeFailure = 65,
            ResourceMandatoryButFusk = 66,
            ResourceMissingAndDispatchable = 67,
            TimeChanged = 68,
            LockedBillingPriceItem = 69,
            LockedCostPriceItem = 70,
            MissingMandatoryPriceItem = 71,
            MandatoryAlreadyEnteredButNotSelected = 72,
            MandatoryNotSelected = 73,
            ConfirmDayPurchases = 74,
            MissingWaybill = 75,
            ZeroTariffPriceItemOnTariffBasedCustomer = 76,
            DamagedNotSaved = 77,
            DamagedNotSent = 78,
            DP_Delivery_PackageNameSetLastInSequence = 79,
            UseVehicleType = 80,
            ChangeSaveInvoicedOrderNotAllowed = 81,
            PriceItemResourceMissing = 82,
            CannotDeletePackageException = 83,
            ConfirmSaveZeroPriceUncheckNotToBeInvoiced = 84,
            FreightBillExistsException = 85,
            RouteException = 86,
            ErrorSave = 87,
            ResourceMissing = 88,
            PackageWithPodToBeRemoved = 89,
            DeliveryInConsignmentInvoicedCredited = 90,
            PriceIsZerowButPriceItemsHasNoPrice = 91,
            DeliveryPriceZero = 92,
            SuggestUncheckReadyForInvoicingIfPriceItemWithoutPrice = 93,
            SuggestUncheckInvoiceOnPriceItemWithZeroPrice = 94,
            OrderZeroPriceNotCopletedOrReady = 95,
            CanBePostToday = 96,
            CustomerInactive = 97,
            CustomerNotRealCustomer = 98,
            OrderOnCustomerNotAllowed = 99,
            CreditNotRenewed = 100,
            ShipmentSharePercentIncorrect = 101,
            ContainerBusyPriceItem = 102,
            CustomerProjectRegexpValidationFailed = 103,
            WarningVehicleExceedsCapacity = 104,
            WarningRouteExceedsCapacity = 105,
            DamageCorrectedSeeAlso = 106,
            FinneCorrectionSeeAlso = 107,
            DuplicateFreightBillNumber = 108,
            ConfirmSavePriceItemsNullPricePriceCheckNotToBeInvoiced = 109,
        }

        /// <summary>
        /// The constructor sets none of these three, so each starts at 0.
        /// </summary>
        public Types Type { get; set; }
        public ReponseTypes ResponseType { get; set; }
        public QuestionTypes QuestionType { get; set; }

        public string Title { get; set; }
        public string Message { get; set; }
        public string Extra { get; set; }
        public string FirstRadioButtonMessage { get; set; }
        public string SecondRadioButtonMessage { get; set; }

        /// <summary>
        /// This is a separate flag from FirstRadioButtonSelected, which holds the radio-button
        /// state and starts true.
        /// </summary>
        public bool RadioButtonSuggestedValue { get; set; }

        /// <summary>
        /// Never-ignore makes System.Text.Json always write and read the selection, so false is not
        /// dropped under options that skip default values.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool FirstRadioButtonSelected { get; set; }

        /// <summary>
        /// Never-ignore keeps Order in the JSON even when it holds a value the options would
        /// otherwise skip. The constructor starts it at 1.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int Order { get; set; }

        /// <summary>
        /// These plain properties carry no defaults from the constructor, so the count is 0 and the
        /// three flags are false unless a caller sets them.
        /// </summary>
        public int AffectedDeliveriesCount { get; set; }
        public bool BlocksSave { get; set; }
        public bool ForAllChecked { get; set; }
        public bool ForAllVisible { get; set; }

        /// <summary>
        /// Only IsActive, FirstRadioButtonSelected and Order get values here. The strings stay null
        /// and the enums stay 0.
        /// </summary>
        public UserQuestion()
        {
            this.IsActive = true;

            this.FirstRadioButtonSelected = true;
            this.Order = 1;
        }
    }
}
