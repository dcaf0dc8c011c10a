/*
 * Turns a UserQuestion raised for a delivery into a prompt ready to display.
 * ApplyUserQuestionTerminologyAndType switches on the question's QuestionType and, for each kind,
 * picks terminology keys for the caption and text, a severity Type, a ResponseType, an Order
 * number and, for some kinds, two radio-button labels. The chosen values are collected in locals
 * and then written back onto the same question object in one block, together with this delivery's
 * OFF_Id. From the question it reads only QuestionType and RadioButtonSuggestedValue, and from the
 * delivery only OFF_Id and DEL_ReadyForInvoicing.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery :
        OrderDataItem<Cyritia.Main.Model.Order.Delivery>, IDisposable
    {

        #region Public Methods

        /// <summary>
        /// Fills in the passed question in place and returns nothing. Every presentation field it
        /// touches (Type, Title, Message, ResponseType, both radio messages, Order, OFF_Id) is
        /// overwritten on each call, so anything a caller set there earlier is replaced. Kinds that
        /// offer no radio choice end with both radio messages set to null. A null question throws
        /// NullReferenceException on the first read of RadioButtonSuggestedValue, before any
        /// terminology is looked up.
        /// </summary>
        public void ApplyUserQuestionTerminologyAndType(Cyritia.Main.Model.UserQuestion question)
        {
          
               // These starting values are what the question receives when its QuestionType
               // matches no case: the title and message stay empty, the type is Question, the
               // response is Ok, the order is 1 and there are no radio labels. The switch has no
               // default branch, so an unlisted type does not throw.
               string title = "";
            string message = "";
            // Every listed case assigns order explicitly, so this initial 1 only reaches the
            // question for an unmatched QuestionType.
            int order = 1;
            // Both radio labels stay null unless a case assigns them, and that null is copied onto
            // the question at the end. Only the ConfirmSaveNoPrice case (when the delivery is
            // ready for invoicing), the three price-item cases, ConfirmSaveZeroPrice,
            // ConfirmSavePriceCheckReadyForInvoicing, the two unsaved-changes cases, the
            // ConfirmChange flag cases and ConfirmChangeDeliveryTimes set them.
            string firstRadioButtonMessage = null;
            string secondRadioButtonMessage = null;
            // Read once before the switch. Only the ConfirmChange flag cases, from
            // ConfirmChangeValidOrder to ConfirmChangeExludeFromTimeFailure, use it, as the first
            // argument to GetRadioButtonText. The save-time cases pass a literal true or false
            // there instead.
            bool radioButtonSuggestedValue = question.RadioButtonSuggestedValue;
            UserQuestion.Types type = Main.Model.UserQuestion.Types.Question;
            UserQuestion.ReponseTypes responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
            // The cases fall into three groups by their order numbers. Save-time validations run
            // from ChangeSaveInvoicedOrderNotAllowed to RouteException with orders 1 to 23. The
            // ConfirmChange flag prompts restart at 1 and run to 11. All remaining single prompts
            // use order 1. Each case looks up a caption key and a text key through
            // TerminologyProvider and then sets type, responseType and order.
            switch (question.QuestionType)
            {
                // The first four save-time cases are Information with a single Ok response and no
                // radio labels, ordered 1 to 4.
                case Main.Model.UserQuestion.QuestionTypes.ChangeSaveInvoicedOrderNotAllowed:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ValidationSaveInvoicedOrderAccessRights");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ValidationSaveInvoicedOrderAccessRights");
                    type = Main.Model.UserQuestion.Types.Information;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ValidationResourceMandatory:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ValidationResourceMandatory");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ValidationResourceMandatory");
                    type = Main.Model.UserQuestion.Types.Information;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    order = 2;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.PriceItemResourceMissing:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ValidationPriceItemResourceMissing");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ValidationPriceItemResourceMissing");
                    type = Main.Model.UserQuestion.Types.Information;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    order = 3;
                    break;
                // The text of this case comes from a VAL key rather than a TXT key. The key is
                // passed exactly as written.
                case Main.Model.UserQuestion.QuestionTypes.CannotDeletePackageException:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_CannotDeletePackageWithPodClearPodFirst");
                    message = TerminologyProvider.GetTerminology("ORD_VAL_CannotDeletePackageWithPodClearPodFirst");
                    type = Main.Model.UserQuestion.Types.Information;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    order = 4;
                    break;
                // This case and the next one pair Information severity with a YesNoCancel
                // response, unlike the first four cases, which answer with Ok only.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveLimitedChangesForInvoicedDelivery:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveLimitedChangesForInvoicedDelivery");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveLimitedChangesForInvoicedDelivery");
                    type = Main.Model.UserQuestion.Types.Information;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 5;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveConsignmentInvoicedCredited:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveConsignmentInvoicedCredited");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveConsignmentInvoicedCredited");
                    type = Main.Model.UserQuestion.Types.Information;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order =6;
                    break;
                // This is the only case whose outcome depends on the delivery's own state rather
                // than only on the question kind. responseType and order are the same either way;
                // type and the radio labels depend on DEL_ReadyForInvoicing.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveNoPrice:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveNoPrice");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveNoPrice");
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    type = Main.Model.UserQuestion.Types.Warning;
                    // Example trace: if DEL_ReadyForInvoicing is true, the result is Warning with
                    // YesNoCancel, the first label is GetRadioButtonText(false, the
                    // ReadyForInvoicing term), the second label is the NoAction term, and the
                    // order is 7. If it is false, the result is Information with YesNoCancel, both
                    // labels stay null, and the order is still 7.
                    if (DEL_ReadyForInvoicing)
                    {
                        firstRadioButtonMessage = GetRadioButtonText(false, TerminologyProvider.GetTerminology("ORD_TXT_ReadyForInvoicing"));
                        secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    }
                    else
                    {
                        // This overwrites the Warning set above the if, so the order of these two
                        // assignments matters. Setting Warning after the if would make this branch
                        // Warning too.
                        type = Main.Model.UserQuestion.Types.Information;
                    }
                    order = 7;
                    break;
                // This case and the two after it all get order 8, so Order cannot tell them apart.
                // ConfirmSaveNoPrice at 7 comes before them and ConfirmSaveZeroPrice at 9 comes
                // after.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveZeroPriceUncheckNotToBeInvoiced:

                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveZeroPriceUncheckNotToBeInvoiced");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveZeroPriceUncheckNotToBeInvoiced");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    // The literal passed as the first argument to GetRadioButtonText is fixed per
                    // case. It is true here and in ConfirmSavePriceCheckReadyForInvoicing, and
                    // false in ConfirmSaveNoPrice,
                    // ConfirmSavePriceItemsNullPricePriceUnCheckReadyForInvoicing and
                    // ConfirmSaveZeroPrice.
                    firstRadioButtonMessage = GetRadioButtonText(true, TerminologyProvider.GetTerminology("ORD_TXT_NotToBeInvoiced"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 8;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSavePriceItemsNullPricePriceUnCheckReadyForInvoicing:

                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSavePriceItemsNullPricePriceUnCheckReadyForInvoicing");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSavePriceItemsNullPricePriceUnCheckReadyForInvoicing");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    firstRadioButtonMessage = GetRadioButtonText(false, TerminologyProvider.GetTerminology("ORD_TXT_ReadyForInvoicing"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 8;
                    break;
                // This is the only save-time radio case whose first label is not built by
                // GetRadioButtonText.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems:

                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSavePriceItemsZeroPriceUncheckInvoiceOnPriceItems");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    // The two looked-up terms are joined with a single space. For example, terms
                    // "A" and "B" give "A B". No other formatting is applied, and whatever the
                    // lookups return is concatenated as is.
                    firstRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_Uncheck") + " " + TerminologyProvider.GetTerminology("ORD_TXT_InvoiceOnPriceItems");
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 8;
                    break;
                // ConfirmSaveZeroPrice follows the three order-8 cases with order 9. It has the
                // same shape as them: Warning, YesNoCancel, ReadyForInvoicing first label and
                // NoAction second.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveZeroPrice:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveZeroPrice");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveZeroPrice");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    firstRadioButtonMessage = GetRadioButtonText(false, TerminologyProvider.GetTerminology("ORD_TXT_ReadyForInvoicing"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 9;
                    break;
                // This case uses the same ReadyForInvoicing term as ConfirmSaveZeroPrice, but
                // passes true instead of false to GetRadioButtonText, with order 10.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSavePriceCheckReadyForInvoicing:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSavePriceCheckReadyForInvoicing");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSavePriceCheckReadyForInvoicing");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    firstRadioButtonMessage = GetRadioButtonText(true, TerminologyProvider.GetTerminology("ORD_TXT_ReadyForInvoicing"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 10;
                    break;
                // From here to ConfirmVehicleCapacityExceeded, each case is Error severity with a
                // YesNoCancel response and no radio labels. Orders step from 11 to 19.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerInactive:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveCustomerInactive");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveCustomerInactive");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 11; 
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerOnlyAddress:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveCustomerOnlyAddress");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveCustomerOnlyAddress");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 12;
                    break;
                
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerNotAllowedToOrder:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveCustomerNotAllowedToOrder");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveCustomerNotAllowedToOrder");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 13;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerNotCreditWorthy:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveCustomerNotCreditWorthy");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveCustomerNotCreditWorthy");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 14;
                    break;
                // This case continues the same Error plus YesNoCancel pattern as the customer
                // checks above, with order 15.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveNoResource:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveNoResource");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveNoResource");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 15;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveResourceShareTotalIsNot100:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveResourceShareTotalIsNot100");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveResourceShareTotalIsNot100");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 16;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveContainerBusy:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveContainerBusy");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveContainerBusy");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 17;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveCustomerProjectFormatNotValid:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveCustomerProjectFormatNotValid");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveCustomerProjectFormatNotValid");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 18;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmVehicleCapacityExceeded:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmVehicleCapacityExceeded");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmVehicleCapacityExceeded");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 19;
                    break;
                // The two unsaved-changes cases are Warning with YesNoCancel. Their labels are
                // plain terms with no GetRadioButtonText call: discard comes first and save
                // second. Their orders are 20 and 21.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveUnsavedChangesForDamages:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveUnsavedChangesForDamages");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveUnsavedChangesForDamages");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    firstRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_DiscardChanges");
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_SaveChanges");
                    order = 20;
                    break;
                    case Main.Model.UserQuestion.QuestionTypes.ConfirmSaveUnsavedChangesForCorrections:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmSaveUnsavedChangesForCorrections");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmSaveUnsavedChangesForCorrections");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    firstRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_DiscardChanges");
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_SaveChanges");
                    order = 21;
                    break;
                // FreightBillExistsException and RouteException end the save-time sequence at
                // orders 22 and 23, both Error with YesNoCancel.
                case Main.Model.UserQuestion.QuestionTypes.FreightBillExistsException:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_FreightBillExists");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_FreightBillExist");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 22;
                    break;
                
                // RouteException takes its caption and text from the ConfirmRouteCapacityExceeded
                // keys, not from keys named after the case.
                case Main.Model.UserQuestion.QuestionTypes.RouteException:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmRouteCapacityExceeded");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmRouteCapacityExceeded");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.YesNoCancel;
                    order = 23;
                    break;
                
                // ConfirmChange flag group: each case is Warning with a single Ok response, and
                // the choice is carried by two radio labels. The first label comes from
                // GetRadioButtonText(radioButtonSuggestedValue, the flag's term) and the second is
                // NoAction. Orders restart at 1, so they overlap the save-time numbers; for
                // example, this case and ChangeSaveInvoicedOrderNotAllowed both get 1.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeValidOrder:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeValidOrder");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeValidOrder");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    // Example: if the question arrives with RadioButtonSuggestedValue true, the
                    // call is GetRadioButtonText(true, the ValidOrder term); if it is false, the
                    // call receives false. The same flag feeds every case in this group, so the
                    // caller sets it per question.
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_ValidOrder"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeReadyForInvoicing:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeReadyForInvoicing");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeReadyForInvoicing");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_ReadyForInvoicing"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 2;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNotToBeInvoiced:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeNotToBeInvoiced");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeNotToBeInvoiced");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_NotToBeInvoiced"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 3;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNotToBeCredited:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeNotToBeCredited");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeNotToBeCredited");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_NotToBeCredited"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 4;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeIncludeInStatistics:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeIncludeInStatistics");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeIncludeInStatistics");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_IncludeInStatistics"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 5;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeHideUntilScanned:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeHideUntilScanned");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeHideUntilScanned");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_HideUntilScanned"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 6;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeResetOrderDateOnFirstScan:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeResetOrderDateOnFirstScan");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeResetOrderDateOnFirstScan");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_ResetOrderDateOnFirstScan"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 7;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNoTerminalEDI:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeNoTerminalEDI");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeNoTerminalEDI");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_NoTerminalEDI"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 8;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeConsolidateOnInscan:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeConsolidateOnInscan");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeConsolidateOnInscan");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_ConsolidateOnInscan"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 9;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeDoNotExpectPod:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeDoNotExpectPod");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeDoNotExpectPod");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_DoNotExpectPod"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 10;
                    break;
                // The enum member, caption key and text key are spelled
                // ConfirmChangeExludeFromTimeFailure, while the label term uses
                // ExcludeFromTimeFailure. Each key is passed exactly as written. This case closes
                // the flag group with order 11.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeExludeFromTimeFailure:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeExludeFromTimeFailure");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeExludeFromTimeFailure");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = GetRadioButtonText(radioButtonSuggestedValue, TerminologyProvider.GetTerminology("ORD_TXT_ExcludeFromTimeFailure"));
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 11;
                    break;
                // From here on, most cases are Question with OkCancel, order 1 and no radio
                // labels. The exceptions are ConfirmChangeDeliveryTimes (Warning, Ok, with
                // labels), WarningCustomerBarred and WarningLastPackageIdUsed (Error, Ok), and
                // ErrorSave (Exception, Ok).
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangePriceItems:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangePriceItems");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangePriceItems");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                // Its labels mirror the flag group, NoAction second, but the first label is the
                // plain ChangeDeliveryTimes term, not a GetRadioButtonText result.
                // RadioButtonSuggestedValue therefore has no effect here.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeDeliveryTimes:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeDeliveryTimes");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeDeliveryTimes");
                    type = Main.Model.UserQuestion.Types.Warning;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    firstRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_ChangeDeliveryTimes");
                    secondRadioButtonMessage = TerminologyProvider.GetTerminology("ORD_TXT_NoAction");
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeVehicleType:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeVehicleType");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeVehicleType");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                
                case Main.Model.UserQuestion.QuestionTypes.ConfirmUpgradeToPayingCustomer:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmUpgradeToPayingCustomer");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmUpgradeToPayingCustomer");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                
                // This case pairs Error severity with a single Ok response, the same as
                // WarningLastPackageIdUsed below.
                case Main.Model.UserQuestion.QuestionTypes.WarningCustomerBarred:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_WarningCustomerBarred");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_WarningCustomerBarred");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmCopyReferenceCustomerToCustomer:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmCopyReferenceCustomerToCustomer");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmCopyReferenceCustomerToCustomer");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmReplaceNotifications:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmReplaceNotifications");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmReplaceNotifications");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmReplaceNotificationsEvenWithManualChanges:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmReplaceNotificationsEvenWithManualChanges");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmReplaceNotificationsEvenWithManualChanges");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.WarningLastPackageIdUsed:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_WarningLastPackageIdUsed");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_WarningLastPackageIdUsed");
                    type = Main.Model.UserQuestion.Types.Error;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmAddSubPriceItems:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmAddSubPriceItems");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmAddSubPriceItems");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangePriceItemsDefaultValues:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangePriceItemsDefaultValues");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangePriceItemsDefaultValues");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                
                // ErrorSave is the only case that sets the Exception type. It uses Ok and its keys
                // are ErrorSavingDelivery.
                case Main.Model.UserQuestion.QuestionTypes.ErrorSave:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ErrorSavingDelivery");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ErrorSavingDelivery");
                    type = Main.Model.UserQuestion.Types.Exception;
                    responseType = Main.Model.UserQuestion.ReponseTypes.Ok;
                    order = 1;
                    break;
                
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeHiddenDeliveryOptions:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangeHiddenDeliveryOptions");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangeHiddenDeliveryOptions");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                case Main.Model.UserQuestion.QuestionTypes.ConfirmChangePackageType:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmChangePackageType");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmChangePackageType");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
                
                // This is the last listed case. Any other QuestionType skips the switch and keeps
                // the initial values described at the top of the method.
                case Main.Model.UserQuestion.QuestionTypes.ConfirmDeleteFerryAddress:
                    title = TerminologyProvider.GetTerminology("ORD_CAP_ConfirmDeleteFerryAddress");
                    message = TerminologyProvider.GetTerminology("ORD_TXT_ConfirmDeleteFerryAddress");
                    type = Main.Model.UserQuestion.Types.Question;
                    responseType = Main.Model.UserQuestion.ReponseTypes.OkCancel;
                    order = 1;
                    break;
            }

            // These assignments run on every path, including an unmatched QuestionType. OFF_Id is
            // taken from this delivery instance, so the question carries the delivery's OFF_Id
            // rather than any value it had before.
            question.OFF_Id = this.OFF_Id;
            // Type, Title, Message and ResponseType are copied from the locals chosen above. For
            // ConfirmSaveNoPrice, the type copied here is the result after the
            // DEL_ReadyForInvoicing check.
            question.Type = type;
            question.Title = title;
            question.Message = message;
            question.ResponseType = responseType;
            // Both labels are assigned even when they are null, so labels left on the question
            // from an earlier call are cleared for kinds that offer no radio choice.
            question.FirstRadioButtonMessage = firstRadioButtonMessage;
            question.SecondRadioButtonMessage = secondRadioButtonMessage;
            // Order values are not unique. Within the save-time group, 8 appears three times, and
            // the ConfirmChange group and the single-prompt cases reuse 1 and other low numbers.
            question.Order = order;
               
            }
        #endregion Public Methods

    }
}
