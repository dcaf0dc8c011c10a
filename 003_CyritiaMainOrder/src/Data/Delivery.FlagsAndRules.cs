/*
 * Provides the rule-driven parts of a delivery: lookup lists for pickers, customer autocomplete
 * providers, flag values resolved through a chain of fallbacks, order reception rules, and
 * matching between notification preferences and requests. Each flag getter tries the customer
 * first, then the price service type and the settings (for some flags), and finally the office
 * record in the cache. UpdateValidOrderAndSimilarFlags compares those resolved values with the
 * delivery's own fields and either assigns them or asks the user, with
 * _noManualChangeForValidOrderAndSimilarFlags held true while it does so. CheckRules maps an
 * address to an origin, applies the customer's first reception rule, and uses _firstOrigin to stop
 * a second call for the same origin from loading addresses again. The notification helpers drop
 * preferences that do not fit the delivery's create type or are already in the list, and compare
 * selection sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Utility;
using AccountingProject = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingProject;
using ConsignmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType;
using CustomerProject = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerProject;
using NotificationPreferenceSelection = Cyritia.Main.Common.CacheItems.SelectableItems.NotificationPreferenceSelection;
using NotificationPreference = Cyritia.Main.Common.CacheItems.DataItems.NotificationPreference;
using OrderReceptionRule = Cyritia.Main.Common.CacheItems.DataItems.OrderReceptionRule;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// A customer delivery
    /// </summary>
    public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
    {
        /// <summary>
        /// Customer projects
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<CustomerProject> CustomerProjects
        {
            // With no customer set (DEL_CUS_Id is 0) there is no list to offer, so the binding
            // gets null instead of an empty view.
            get
            {
                // Null if customer is null
                if (DEL_CUS_Id == 0)
                {
                    return null;
                }

                // The filtered list is built once and kept in the field, so every later read
                // returns a view over the same list object.
                if (_customerProjects == null)
                {
                    _customerProjects = _implementationV2FilteredListFactory.Create<CustomerProject, Model.Cache.CustomerProject>();
                }

                // Loading runs on every read, not only at creation, and uses the current OFF_Id
                // and DEL_CUS_Id, so a read after the customer changes asks for that customer's
                // projects.
                _cache.CustomerProjects.LoadSelectableItems(OFF_Id, DEL_CUS_Id, SelectableItem.Types.CustomerProject, _customerProjects);

                return _customerProjects.View;
            }
        }

        /// <summary>
        /// Accounting projects
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<AccountingProject> AccountingProjects
        {
            // Unlike CustomerProjects there is no customer check: accounting projects are loaded
            // by office alone, so this getter never returns null on purpose.
            get
            {
                if (_accountingProjects == null)
                {
                    _accountingProjects = _implementationV2FilteredListFactory.Create<AccountingProject, Model.Cache.AccountingProject>();
                }

                // As with customer projects, the load runs on every read against the one cached
                // list.
                _cache.AccountingProjects.LoadSelectableItems(OFF_Id, SelectableItem.Types.AccountingProject, _accountingProjects);

                return _accountingProjects.View;
            }
        }

        /// <summary>
        /// Consignment types that fits with the delivery type
        /// </summary>
        public Cyritia.Main.Common.CacheItems.Implementation.ListCollectionViewEx<ConsignmentType> ConsignmentTypes
        {
            get
            {
                // Here creation and loading both happen only on the first read, so the in or out
                // consignment type is fixed by IsConsignment at that moment; later reads return
                // the same view without loading again.
                if (_consignmentTypes == null)
                {
                    // The data type flags are combined with a bitwise OR, so the list is tied to
                    // changes in consignment types and in both kinds of customer consignment type
                    // preference.
                    _consignmentTypes = _implementationFilteredListFactory.Create<ConsignmentType>(OFF_Id, RefreshDataMessage.DataTypes.ConsignmentTypes | RefreshDataMessage.DataTypes.CustomerConsignmentTypePreference | RefreshDataMessage.DataTypes.CustomerConsignmentTypePreferenceDeleted);

                    _cache.ConsignmentTypes.LoadSelectableItems(OFF_Id, IsConsignment ? SelectableItem.Types.InConsignment : SelectableItem.Types.OutConsignment, _consignmentTypes);
                }

                return _consignmentTypes.View;
            }
        }

        /// <summary>
        /// Project numbers
        /// </summary>
        public bool ProjectNumberFilter(ProjectNumber itm)
        {
            // Filter predicate for ProjectNumbers: it keeps an item only when its CPN_CPR_Id
            // equals the delivery's current DEL_CPR_Id. For example, with DEL_CPR_Id 12 an item
            // with CPN_CPR_Id 12 stays and one with 15 is hidden; with DEL_CPR_Id 0 only items
            // whose CPN_CPR_Id is 0 remain.
            return DEL_CPR_Id == itm.CPN_CPR_Id;
        }

        /// <summary>
        /// Project numbers
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<ProjectNumber> ProjectNumbers
        {
            get
            {
                // Null if customer is null
                if (DEL_CUS_Id == 0)
                {
                    // Same rule as CustomerProjects: no customer means no project numbers and a
                    // null view.
                    return null;
                }

                if (_projectNumbers == null)
                {
                    // The filter is attached once, when the list is created. Because it is a
                    // method and not a captured value, it reads DEL_CPR_Id whenever the filter
                    // runs.
                    _projectNumbers = _implementationV2FilteredListFactory.Create<ProjectNumber, Model.Cache.ProjectNumber>();
                    _projectNumbers.Filter = ProjectNumberFilter;
                }

                // Project numbers are loaded per office and customer with the CustomerProject
                // selectable type, and the filter above then narrows them to the chosen project.
                _cache.ProjectNumbers.LoadSelectableItems(OFF_Id, DEL_CUS_Id, SelectableItem.Types.CustomerProject, _projectNumbers);

                return _projectNumbers.View;
            }
        }

        /// <summary>
        /// Autocomplete customer number
        /// </summary>
        public AutoCompleteProviderBase AutoCompleteCustomerCode
        {
            get
            {
                // Each read makes a new provider through the factory. It passes the office,
                // REG_Id_Filter, the search type and this delivery, so the provider sees the
                // delivery's current state when it is made.
                return _autoCompleteAutoCompleteProviderCustomerFactory.Create(OFF_Id, REG_Id_Filter, AutoCompleteProviderCustomer.SearchTypes.CustomerCode, this);
            }
        }

        /// <summary>
        /// Autocomplete customer name
        /// </summary>
        public AutoCompleteProviderBase AutoCompleteCustomerName
        {
            get
            {
                // Same factory call as the customer code provider, with the search type set to
                // customer name.
                return _autoCompleteAutoCompleteProviderCustomerFactory.Create(OFF_Id, REG_Id_Filter, AutoCompleteProviderCustomer.SearchTypes.CustomerName, this);
            }
        }

        /// <summary>
        /// Autocomplete customer phone
        /// </summary>
        public AutoCompleteProviderBase AutoCompleteCustomerPhone
        {
            get
            {
                // Same factory call, searching by customer phone.
                return _autoCompleteAutoCompleteProviderCustomerFactory.Create(OFF_Id, REG_Id_Filter, AutoCompleteProviderCustomer.SearchTypes.CustomerPhone, this);
            }
        }
        /// <summary>
        /// Autocomplete customer name
        /// </summary>
        public AutoCompleteProviderBase AutoCompleteReferenceCustomerName
        {
            get
            {
                // Same factory call, but with the reference customer name search type.
                return _autoCompleteAutoCompleteProviderCustomerFactory.Create(OFF_Id, REG_Id_Filter, AutoCompleteProviderCustomer.SearchTypes.ReferenceCustomerName, this);
            }
        }

        /// <summary>
        /// Autocomplete customer number
        /// </summary>
        public AutoCompleteProviderBase AutoCompleteReferenceCustomerCode
        {
            get
            {
                // Same factory call, with the reference customer code search type.
                return _autoCompleteAutoCompleteProviderCustomerFactory.Create(OFF_Id, REG_Id_Filter, AutoCompleteProviderCustomer.SearchTypes.ReferenceCustomerCode, this);
            }
        }

        /// <summary>
        /// Get ValidOrder value from hierarchic list
        /// </summary>
        /// <returns>Value</returns>
        public bool GetValidOrderValue()
        {
            // The first level that holds a non-null value wins: customer, then price service type,
            // then settings, then office. For example, if CUS_ValidOrder is null and
            // PST_ValidOrder is false, the result is false even when Settings.ValidOrder is true.
            if (Customer != null && Customer.CUS_ValidOrder != null)
            {
                return Customer.CUS_ValidOrder.Value;
            }

            if (PriceServiceType != null && PriceServiceType.PST_ValidOrder != null)
            {
                return PriceServiceType.PST_ValidOrder.Value;
            }

            if (Settings != null && Settings.ValidOrder != null)
            {
                return Settings.ValidOrder.Value;
            }

            // The office record is the last fallback and is always reached when the three levels
            // above are empty. Its value is read straight from the cached office for OFF_Id.
            return _cache.Offices.GetSingle(OFF_Id).OFF_ValidOrder;
        }

        /// <summary>
        /// Get ReadyForInvoicing value from hierarchic list
        /// </summary>
        /// <returns>Value</returns>
        public bool GetReadyForInvoicingValue()
        {
            // Same order as GetValidOrderValue: customer, price service type, settings, office.
            if (Customer != null && Customer.CUS_ReadyForInvoicing != null)
            {
                return Customer.CUS_ReadyForInvoicing.Value;
            }

            if (PriceServiceType != null && PriceServiceType.PST_ReadyForInvoicing != null)
            {
                return PriceServiceType.PST_ReadyForInvoicing.Value;
            }

            if (Settings != null && Settings.ReadyForInvoicing != null)
            {
                return Settings.ReadyForInvoicing.Value;
            }

            return _cache.Offices.GetSingle(OFF_Id).OFF_ReadyForInvoicing;
        }

        /// <summary>
        /// Get NotToBeInvoiced value from hierarchic list
        /// </summary>
        /// <returns>Value</returns>
        public bool GetNotToBeInvoicedValue()
        {
            // Same four-level order, used for the NotToBeInvoiced flag.
            if (Customer != null && Customer.CUS_NotToBeInvoiced != null)
            {
                return Customer.CUS_NotToBeInvoiced.Value;
            }

            if (PriceServiceType != null && PriceServiceType.PST_NotToBeInvoiced != null)
            {
                return PriceServiceType.PST_NotToBeInvoiced.Value;
            }

            if (Settings != null && Settings.NotToBeInvoiced != null)
            {
                return Settings.NotToBeInvoiced.Value;
            }

            return _cache.Offices.GetSingle(OFF_Id).OFF_NotToBeInvoiced;
        }

        /// <summary>
        /// Resolves NotToBeCredited. When DEL_CNT_Id is non-zero, the answer comes only from
        /// DEL_CreditConsignment, inverted, and the customer and price service type are never
        /// looked at; otherwise settings and then the office decide.
        /// </summary>
        public bool GetNotToBeCreditedValue()
        {
            if (DEL_CNT_Id != 0)
            {
                // Example: DEL_CNT_Id 7 with DEL_CreditConsignment true gives false, and with
                // DEL_CreditConsignment false gives true.
                return !DEL_CreditConsignment;
            }
            
            if (Settings != null && Settings.NotToBeCredited != null)
            {
                return Settings.NotToBeCredited.Value;
            }

            return _cache.Offices.GetSingle(OFF_Id).OFF_NotToBeCredited;
        }

        /// <summary>
        /// Get IncludeInStatistics value from hierarchic list
        /// </summary>
        /// <returns>Value</returns>
        public bool? GetIncludeInStatisticsValue()
        {
            // Only the customer, settings and office levels apply here, and the result is
            // nullable. The first two branches return a concrete value, so a null can come only
            // from the office fallback.
            if (Customer != null && Customer.CUS_IncludeInStatistics != null)
            {
                return Customer.CUS_IncludeInStatistics.Value;
            }

            // Settings is dereferenced here without the null test that the earlier getters use.
            if (Settings.IncludeInStatistics != null)
            {
                return Settings.IncludeInStatistics.Value;
            }

            return _cache.Offices.GetSingle(OFF_Id).OFF_IncludeInStatistics;
        }


        /// <summary>
        /// Resolves HideUntilScanned from the customer, then settings, then the office.
        /// </summary>
        public bool GetHideUntilScannedValue()
        {
            if (Customer != null && Customer.CUS_HideUntilScanned != null)
            {
                return Customer.CUS_HideUntilScanned.Value;
            }

            if (Settings.HideUntilScanned != null)
            {
                return Settings.HideUntilScanned.Value;
            }

            // A null office value is taken as false, so this getter always returns a concrete
            // bool.
            return _cache.Offices.GetSingle(OFF_Id).OFF_HideUntilScanned ?? false;
        }

        /// <summary>
        /// Resolves ResetOrderDateOnFirstScan from the customer, then settings, then the office.
        /// </summary>
        public bool GetResetOrderDateOnFirstScanValue()
        {
            if (Customer != null && Customer.CUS_ResetOrderDateOnFirstScan != null)
            {
                return Customer.CUS_ResetOrderDateOnFirstScan.Value;
            }

            if (Settings != null && Settings.ResetOrderDateOnFirstScan != null)
            {
                return Settings.ResetOrderDateOnFirstScan.Value;
            }

            return _cache.Offices.GetSingle(OFF_Id).OFF_ResetOrderDateOnFirstScan;
        }

        /// <summary>
        /// The customer field CUS_NoTerminalEDI falls back to the setting with a different name,
        /// NoEDIExportToTerminal, and then to the matching office field.
        /// </summary>
        public bool GetNoTerminalEDIValue()
        {
            if (Customer != null && Customer.CUS_NoTerminalEDI != null)
            {
                return Customer.CUS_NoTerminalEDI.Value;
            }

            if (Settings != null && Settings.NoEDIExportToTerminal != null)
            {
                return Settings.NoEDIExportToTerminal.Value;
            }

            return _cache.Offices.GetSingle(OFF_Id).OFF_NoEDIExportToTerminal;
        }

        /// <summary>
        /// Resolves ConsolidateOnInscan from the customer, then settings (ConsolidateOnInScan),
        /// then the office.
        /// </summary>
        public bool GetConsolidateOnInscanValue()
        {
            if (Customer != null && Customer.CUS_ConsolidateOnInscan != null)
            {
                return Customer.CUS_ConsolidateOnInscan.Value;
            }

            if (Settings != null && Settings.ConsolidateOnInScan != null)
            {
                return Settings.ConsolidateOnInScan.Value;
            }

            return _cache.Offices.GetSingle(OFF_Id).OFF_ConsolidateOnInScan;
        }

        /// <summary>
        /// Resolves DoNotExpectPod from the customer, then the DoNotExpectPOD setting, then the
        /// office.
        /// </summary>
        public bool GetDoNotExpectPodValue()
        {
            if (Customer != null && Customer.CUS_DoNotExpectPod != null)
            {
                return Customer.CUS_DoNotExpectPod.Value;
            }

            if (Settings != null && Settings.DoNotExpectPOD != null)
            {
                return Settings.DoNotExpectPOD.Value;
            }

            return _cache.Offices.GetSingle(OFF_Id).OFF_DoNotExpectPOD;
        }

        /// <summary>
        /// Update all flags from hierarchic list
        /// </summary>
        public void UpdateValidOrderAndSimilarFlags(FlagsToCheck mode = FlagsToCheck.All)
        {
            // Every resolved value is computed up front, whatever the mode, so all of the getters
            // run even when only the service type flags will be checked.
            bool valAccepted = GetValidOrderValue();
            bool valReady = GetReadyForInvoicingValue();
            bool valNot = GetNotToBeInvoicedValue();
            bool valNotCredit = GetNotToBeCreditedValue();
            bool? valIncl = GetIncludeInStatisticsValue();
            bool valHideUntilScanned = GetHideUntilScannedValue();
            bool valResetOrderDateOnFirstScan = GetResetOrderDateOnFirstScanValue();

            bool valNoTerminalEdi = GetNoTerminalEDIValue();
            bool valConsolidateOnInscan = GetConsolidateOnInscanValue();
            bool valDoNotExpectPod = GetDoNotExpectPodValue();
            // ExcludeFromTimeFailure has no fallback chain: it comes only from the customer and is
            // false when there is no customer or its value is null.
            bool valExcludeFromTimeFailure = Customer?.CUS_ExcludeFromTimeFailure ?? false;

            var question = new List<UserQuestion>();

            // Questions are suppressed when the user settings say so, and also whenever
            // Settings.ApplyActions is off or DEL_Id is 0. In those cases each differing flag is
            // assigned directly.
            var noDialogs = _settings.NoUserQuestions;

            if (!Settings.ApplyActions || DEL_Id == 0)
            {
                noDialogs = true;
            }

            // This field stays true across every assignment in the method, including the ones made
            // after the user answers, and is reset only at the very end.
            _noManualChangeForValidOrderAndSimilarFlags = true;

            // ServiceType mode checks only ValidOrder, ReadyForInvoicing and NotToBeInvoiced. All
            // mode checks those and the eight flags that follow. Any other mode value checks
            // nothing in this method.
            if (mode == FlagsToCheck.ServiceType || mode == FlagsToCheck.All)
            {
                // Check ValidOrder
                if (DEL_ValidOrder != valAccepted && DEL_ValidOrderManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_ValidOrder = valAccepted;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeValidOrder, RadioButtonSuggestedValue = valAccepted });
                    }
                }

                // Check ReadyForInvoicing
                if (DEL_ReadyForInvoicing != valReady && DEL_ReadyForInvoicingManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_ReadyForInvoicing = valReady;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeReadyForInvoicing, RadioButtonSuggestedValue = valReady });
                    }
                }

                // Check NotToBeInvoiced
                if (DEL_NotToBeInvoiced != valNot && DEL_NotToBeInvoicedManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_NotToBeInvoiced = valNot;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNotToBeInvoiced, RadioButtonSuggestedValue = valNot });
                    }
                }
            }

            // NotToBeCredited is checked only in All mode, so a service type change alone never
            // alters it.
            if (mode == FlagsToCheck.All)
            {
                // Check NotToBeCredited
                if (DEL_NotToBeCredited != valNotCredit && DEL_NotToBeCreditedManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_NotToBeCredited = valNotCredit;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNotToBeCredited, RadioButtonSuggestedValue = valNotCredit });
                    }
                }
            }

            if (mode == FlagsToCheck.All)
            {
                // Check IncludeInStatistics
                if (DEL_IncludeInStatistics != valIncl && DEL_IncludeInStatisticsManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_IncludeInStatistics = valIncl;
                    }
                    else
                    {
                        // A question needs a concrete suggestion, so a null resolved value is
                        // offered as true. Accepting it stores true, not null.
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeIncludeInStatistics, RadioButtonSuggestedValue = valIncl ?? true });
                    }
                }

                if (DEL_HideUntilScanned != valHideUntilScanned && DEL_HideUntilScannedManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_HideUntilScanned = valHideUntilScanned;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeHideUntilScanned, RadioButtonSuggestedValue = valHideUntilScanned });
                    }
                }

                if (DEL_ResetOrderDateOnFirstScan != valResetOrderDateOnFirstScan && DEL_ResetOrderDateOnFirstScanManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_ResetOrderDateOnFirstScan = valResetOrderDateOnFirstScan;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeResetOrderDateOnFirstScan, RadioButtonSuggestedValue = valResetOrderDateOnFirstScan });
                    }
                }

                if (DEL_NoTerminalEDI != valNoTerminalEdi && DEL_NoTerminalEDIManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_NoTerminalEDI = valNoTerminalEdi;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNoTerminalEDI, RadioButtonSuggestedValue = valNoTerminalEdi });
                    }
                }

                if (DEL_ConsolidateOnInscan != valConsolidateOnInscan && DEL_ConsolidateOnInscanManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_ConsolidateOnInscan = valConsolidateOnInscan;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeConsolidateOnInscan, RadioButtonSuggestedValue = valConsolidateOnInscan });
                    }
                }

                if (DEL_DoNotExpectPod != valDoNotExpectPod && DEL_DoNotExpectPodManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_DoNotExpectPod = valDoNotExpectPod;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeDoNotExpectPod, RadioButtonSuggestedValue = valDoNotExpectPod });
                    }
                }

                // The value compared here is the customer-only value computed above, so with no
                // customer a stored true is suggested to become false.
                if (DEL_ExcludeFromTimeFailure != valExcludeFromTimeFailure && DEL_ExcludeFromTimeFailureManualChange == false)
                {
                    if (noDialogs)
                    {
                        DEL_ExcludeFromTimeFailure = valExcludeFromTimeFailure;
                    }
                    else
                    {
                        question.Add(new UserQuestion { QuestionType = Main.Model.UserQuestion.QuestionTypes.ConfirmChangeExludeFromTimeFailure, RadioButtonSuggestedValue = valExcludeFromTimeFailure });
                    }
                }
            }

            // All queued questions go out in one call, and the answers are read back from the same
            // UserQuestion objects after OnUserQuestion returns.
            if (question.Count > 0)
            {
                OnUserQuestion(question);

                foreach (var q in question)
                {
                    // Only answers that pick the first radio button apply the suggested value. Any
                    // other answer leaves the flag as it is, and its manual change marker is not
                    // touched here.
                    if (q.FirstRadioButtonSelected)
                    {
                        // Each question type maps back to the one field it was queued for, so a
                        // question type added above also needs a case here, or its answer is
                        // silently ignored.
                        switch (q.QuestionType)
                        {
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeValidOrder:
                                DEL_ValidOrder = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeReadyForInvoicing:
                                DEL_ReadyForInvoicing = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNotToBeInvoiced:
                                DEL_NotToBeInvoiced = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNotToBeCredited:
                                DEL_NotToBeCredited = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeIncludeInStatistics:
                                DEL_IncludeInStatistics = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeHideUntilScanned:
                                DEL_HideUntilScanned = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeResetOrderDateOnFirstScan:
                                DEL_ResetOrderDateOnFirstScan = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeNoTerminalEDI:
                                DEL_NoTerminalEDI = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeConsolidateOnInscan:
                                DEL_ConsolidateOnInscan = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeDoNotExpectPod:
                                DEL_DoNotExpectPod = q.RadioButtonSuggestedValue;
                                break;
                            case Main.Model.UserQuestion.QuestionTypes.ConfirmChangeExludeFromTimeFailure:
                                DEL_ExcludeFromTimeFailure = q.RadioButtonSuggestedValue;
                                break;

                        }
                    }
                }
            }

            // Cleared last, after both the direct assignments and the applied answers, so every
            // change this method makes happens while the field is true.
            _noManualChangeForValidOrderAndSimilarFlags = false;
        }

        /// <summary>
        /// Check rules driven behavior
        /// </summary>
        /// <param name="origin">Address origin</param>
        public void CheckRules(Address origin)
        {
            // Addresses are matched by reference against StartAddress and EndAddress. An address
            // that is neither of them is ignored, and the rule's result is not returned to the
            // caller.
            if (origin == StartAddress)
            {
                // The office and customer come from the address itself, not from the delivery's
                // OFF_Id or DEL_CUS_Id.
                CheckRules(origin.OFF_Id, origin.ADR_CUS_Id, OrderReceptionRule.Origins.StartAddress);
                return;
            }

            if (origin == EndAddress)
            {
                CheckRules(origin.OFF_Id, origin.ADR_CUS_Id, OrderReceptionRule.Origins.EndAddress);
            }
        }

        /// <summary>
        /// Check rules driven behavior
        /// </summary>
        private bool CheckRules(int OFF_Id, int CUS_Id, OrderReceptionRule.Origins origin)
        {
            // No rule is applied when actions are off, when ApplyOrderRules is false, or when
            // either id is 0. The false result tells the caller that nothing was changed.
            if (!Settings.ApplyActions || Settings.ApplyOrderRules == false || OFF_Id == 0 || CUS_Id == 0)
            {
                return false;
            }

            // The customer is fetched from the cache for the origin's office and customer, and
            // only the first of its rules for this origin is used; any further rules are ignored.
            var rules = _cache.Customers.GetSingle(OFF_Id, CUS_Id, true).GetRules(origin);
            var rule = rules.FirstOrDefault();

            if (rule != null)
            {
                // Each rule field that is 0 means the rule has no value for it, so only non-zero
                // fields override the delivery.
                if (rule.ORU_OSE_Id != 0)
                {
                    var orderSetting = _cache.OrderSettings.GetSingle(rule.OFF_Id, rule.ORU_OSE_Id, true);

                    // The order setting from the cache is sent as the event sender to anyone
                    // subscribed to OrderSettingChange; with no subscribers nothing happens.
                    OrderSettingChange?.Invoke(orderSetting, new EventArgs());
                }

                if (rule.ORU_CUS_Id_Payer != 0)
                {
                    // A payer customer in the rule replaces DEL_CUS_Id and also sets the payer
                    // type to customer.
                    DEL_CUS_Id = rule.ORU_CUS_Id_Payer;
                    DEL_PAY_Id = PAY_Payer.Customer;
                }

                if (rule.ORU_PLI_Id != 0)
                {
                    DEL_PLI_Id = rule.ORU_PLI_Id;
                }

                if (rule.ORU_PST_Id != 0)
                {
                    DEL_PST_Id = rule.ORU_PST_Id;
                }

                if (rule.ORU_PVT_Id != 0)
                {
                    DEL_PVT_Id = rule.ORU_PVT_Id;
                }

                // The delivery fields above are applied before this check, so a repeated call for
                // the same origin still updates them but returns before any address is loaded.
                if (_firstOrigin != null && _firstOrigin.Value == origin)
                {
                    return true;
                }

                // The first origin is recorded only if none is already set, so a nested call with
                // a different origin leaves the outer origin in place.
                if (_firstOrigin == null)
                {
                    _firstOrigin = origin;
                }

                // The rule fills the opposite address, never the one that triggered it, and skips
                // addresses edited by hand. Example: origin EndAddress with ORU_CUS_Id_From 40
                // loads customer 40 into StartAddress unless StartAddress.ADR_ManualEdit is true.
                if (origin !=  OrderReceptionRule.Origins.StartAddress && StartAddress.ADR_ManualEdit == false && rule.ORU_CUS_Id_From != 0)
                {
                    StartAddress.LoadCustomerData(OFF_Id, rule.ORU_CUS_Id_From, true);
                }

                if (origin != OrderReceptionRule.Origins.EndAddress && EndAddress.ADR_ManualEdit == false && rule.ORU_CUS_Id_To != 0)
                {
                    EndAddress.LoadCustomerData(OFF_Id, rule.ORU_CUS_Id_To, true);
                }

                // Reset after both loads, so the next separate call starts with no recorded
                // origin.
                _firstOrigin = null;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds notifications to the request list
        /// </summary>
        /// <remarks>Duplicates are also removed since preferences are shared across address/scope/event</remarks>
        private void AddNotificationsIfMatchesCreateTypeAndNotAlreadyExists(List<NotificationRequestHolder> list, List<NotificationPreference> nops, NotificationRequest.Types type)
        {
            // Each preference is first checked against the delivery's create type, then against
            // the preferences already in the list; only a preference that passes both is wrapped
            // and added.
            foreach (var preference in nops)
            {
                bool valid = true;

                // Filter by create type:
                switch (DEL_DCT_Id)
                {
                    // The EDI create type uses NOP_AvailEDI; the six types below share
                    // NOP_AvailInternet; any other create type, including ones not listed, uses
                    // NOP_AvailOrderReception.
                    case DCT_DeliveryCreateType.EDI:
                        {
                            valid = preference.NOP_AvailEDI;
                            break;
                        }
                    case DCT_DeliveryCreateType.XML:
                    case DCT_DeliveryCreateType.IFTMIN:
                    case DCT_DeliveryCreateType.Internet:
                    case DCT_DeliveryCreateType.B2C:
                    case DCT_DeliveryCreateType.ExCyritia:
                    case DCT_DeliveryCreateType.Import:
                        {
                            valid = preference.NOP_AvailInternet;
                            break;
                        }
                    default:
                        {
                            valid = preference.NOP_AvailOrderReception;
                            break;
                        }
                }


                if (valid)
                {
                    bool alreadyExists = false;
                    // This is a linear scan over the list. Because added holders go into the same
                    // list, duplicates within nops are also caught, and the first matching
                    // preference is the one kept.
                    foreach (var existing in list)
                    {
                        // Twelve preference fields and the selection sets must all match. The
                        // request type is not compared, so the same preference arriving under a
                        // second type is treated as already present. Both arguments are preference
                        // selection lists, so the list-to-list overload of SelectionsEquals is
                        // used here.
                        if (existing.NotificationPreference.NOP_Address == preference.NOP_Address &&
                            existing.NotificationPreference.NOP_CUS_Id == preference.NOP_CUS_Id &&
                            existing.NotificationPreference.NOP_CPR_Id == preference.NOP_CPR_Id &&
                            existing.NotificationPreference.NOP_CRE_Id == preference.NOP_CRE_Id &&
                            existing.NotificationPreference.NOP_HSE_Id == preference.NOP_HSE_Id &&
                            existing.NotificationPreference.NOP_NOT_Id == preference.NOP_NOT_Id &&
                            existing.NotificationPreference.NOP_NOG_Id == preference.NOP_NOG_Id &&
                            existing.NotificationPreference.NOP_MET_Id == preference.NOP_MET_Id &&
                            existing.NotificationPreference.NOP_NOE_Id == preference.NOP_NOE_Id &&
                            existing.NotificationPreference.NOP_REP_Id == preference.NOP_REP_Id &&
                            existing.NotificationPreference.NOP_REP_Id_FreightBill == preference.NOP_REP_Id_FreightBill &&
                            existing.NotificationPreference.NOP_REP_Id_PackageLabel == preference.NOP_REP_Id_PackageLabel &&
                           SelectionsEquals(existing.NotificationPreference.Selections, preference.Selections))
                        {
                            alreadyExists = true;
                            break;
                        }
                    }

                    if (alreadyExists == false)
                    {
                        var holder = new NotificationRequestHolder()
                        {
                            NotificationPreference = preference,
                            Type = type
                        };
                        // The holder's address is set before it joins the list. The comparison in
                        // NotificationRequestSameAsPreference later reads it through nh.Address.
                        holder.SetAddress();
                        list.Add(holder);
                    }
                }
            }
        }
        /// <summary>
        /// Compares a request's selections with a preference's selections as sets of ids. Each
        /// selection contributes one id, chosen in priority order POT, DAT, STS, QUS; a selection
        /// with none of these above 0 contributes nothing.
        /// </summary>
        private static bool SelectionsEquals(Cyritia.Main.Order.Lists.ListBase<NotificationRequestSelection> first, List<NotificationPreferenceSelection> second)
        {
            // Ids of every kind go into one set, so a POT id 5 and a DAT id 5 count as equal.
            // Example: {POT 3, DAT 7} against {POT 7, STS 3} gives {3, 7} on both sides and
            // returns true.
            var listOne = new HashSet<int>();
            var listTwo = new HashSet<int>();

            foreach (var sel in first)
            {
                if (sel.NRS_POT_Id > 0)
                {
                    listOne.Add(sel.NRS_POT_Id);
                }
                else if (sel.NRS_DAT_Id > 0)
                {
                    listOne.Add(sel.NRS_DAT_Id);
                }
                else if (sel.NRS_STS_Id > 0)
                {
                    listOne.Add(sel.NRS_STS_Id);
                }
                else if (sel.NRS_QUS_Id > 0)
                {
                    listOne.Add(sel.NRS_QUS_Id);
                }
            }

            foreach (var sel in second)
            {
                if (sel.NPS_POT_Id > 0)
                {
                    listTwo.Add(sel.NPS_POT_Id);
                }
                else if (sel.NPS_DAT_Id > 0)
                {
                    listTwo.Add(sel.NPS_DAT_Id);
                }
                else if (sel.NPS_STS_Id > 0)
                {
                    listTwo.Add(sel.NPS_STS_Id);
                }
                else if (sel.NPS_QUS_Id > 0)
                {
                    listTwo.Add(sel.NPS_QUS_Id);
                }
            }

            // Both sides are sets, so equal counts with nothing left over after Except means the
            // sets are equal. Repeated ids collapse: two selections with POT 3 count as one.
            if (listOne.Count != listTwo.Count)
            {
                return false;
            }

            if (listOne.Except(listTwo).Any())
            {
                return false;
            }

            return true;
        }

        private static bool SelectionsEquals(List<NotificationPreferenceSelection> first, List<NotificationPreferenceSelection> second)
        {
            // Counts are compared on the raw lists, but Except yields distinct items only. For
            // example [a, a, b] against [a, b, b] has 3 = 3 items and nothing left over, so it
            // returns true.
            if (first.Count != second.Count)
            {
                return false;
            }

            // Equality of the items is decided by NotificationPreferenceSelectionEqualityComparer,
            // not by reference.
            if (first.Except(second, new NotificationPreferenceSelectionEqualityComparer()).Any())
            {
                return false;
            }

            return true;
        }

        private static bool NotificationRequestSameAsPreference(NotificationRequestHolder nh, NotificationRequest nor, bool compareAddress)
        {
            // Decides whether an existing request still matches a preference holder, field by
            // field. The first difference returns false.
            if (nor.NOR_NOP_Id != nh.NotificationPreference.NOP_Id) { return false; }
            if (nor.NOR_NOT_Id != nh.NotificationPreference.NOP_NOT_Id) { return false; }
            if (nor.NOR_REP_Id != nh.NotificationPreference.NOP_REP_Id) { return false; }
            if (nor.NOR_REP_Id_FreightBill != nh.NotificationPreference.NOP_REP_Id_FreightBill) { return false; }
            if (nor.NOR_REP_Id_PackageLabel != nh.NotificationPreference.NOP_REP_Id_PackageLabel) { return false; }
            if (nor.NOR_AttachFreightBill != nh.NotificationPreference.NOP_AttachFreightBill) { return false; }
            if (nor.NOR_AttachPackageLabels != nh.NotificationPreference.NOP_AttachPackageLabels) { return false; }
            if (nor.NOR_NOE_Id != nh.NotificationPreference.NOP_NOE_Id) { return false; }
            if (nor.NOR_NOG_Id != nh.NotificationPreference.NOP_NOG_Id) { return false; }
            // A preference with NOP_MET_Id 0 matches a request with any NOR_MET_Id; a non-zero
            // value must match exactly.
            if (nor.NOR_MET_Id != nh.NotificationPreference.NOP_MET_Id && nh.NotificationPreference.NOP_MET_Id != 0) { return false; }

            // The address is compared only when NOR_NOE_Id is 1 or the request's address was
            // entered by hand; otherwise it is skipped, whatever its value.
            bool automatedAddress = nor.NOR_NOE_Id != 1 && !nor.NOR_ManualAddress;

            if (!automatedAddress && nor.NOR_Address != nh.Address) { return false; }

            // True when the number of selections equals the number of wrappers not marked IsAll.
            // Example: 2 selections and 3 wrappers, one of them IsAll, gives 2 == 2, so true.
            var hasSelections = nor.Selections.Count == nor.SelectionWrappers.Count(s => s.IsAll == false); //Make sure we have configured selections and not just *All 
            var preferenceSelectionEmpty = nh.NotificationPreference.Selections.Count == 0;

            // The set comparison is skipped only when the request has configured selections and
            // the preference has none, so an empty preference accepts any such request. In every
            // other case the id sets must match, which means an empty preference then needs an
            // empty request set.
            if (!(hasSelections && preferenceSelectionEmpty))
            {
                var sel = SelectionsEquals(nor.Selections, nh.NotificationPreference.Selections);
                if (!sel)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
