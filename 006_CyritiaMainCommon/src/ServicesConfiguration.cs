/*
 * Fills an IServiceCollection with the common layer's services, and is meant to be called once
 * before the service provider is built. The optional mock dialog registrations go in first. Next
 * come cache-list interfaces that resolve to properties of the single ICache instance, so every
 * consumer of those lists reads state owned by that one cache. Most helpers and factories are
 * added through the AddTransientWithLazy extension. Caches, global data, terminology and
 * file-storage wrappers are singletons shared for the provider's lifetime. Nothing is constructed
 * during registration, so the order of these calls does not fix the order in which services get
 * built.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common.Authentication;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Common.Helpers;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Common.PivotGenerator;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Terminology;
using Implementation = Cyritia.Main.Common.CacheItems.Implementation;
using ImplementationV2 = Cyritia.Main.Common.CacheItems.ImplementationV2;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Common
{
    [ExcludeFromCodeCoverage]
    public class ServicesConfiguration
    {
        /// <summary>
        /// With the standard container, registering a service type again appends another
        /// descriptor, and resolving a single service takes the last one. Calling this twice, or
        /// adding overrides afterwards, therefore changes which implementation wins.
        /// </summary>
        public static void RegisterServices(IServiceCollection services, bool mockUserInterface)
        {
            // When mockUserInterface is false nothing is added here, and this class registers no
            // other IMessageboxDialogService or IProgressBarDialog implementation.
            RegisterServicesMockUserInterface(services, mockUserInterface);

            services.AddTransient<ICyritiaConfigurationInitialization, CyritiaConfigurationInitialization>();

            // Alias for backwards compatibility
            services.AddTransient<Implementation.IOfficeCacheItemList<
                    SelectableItems.IOffice, SelectableItems.Office>>
                (provider => provider.GetService<ICache>().Offices);

            // Each list is read from the ICache singleton's property when the service is resolved.
            // The transient lifetime therefore covers only the lambda call, and the returned
            // object is whatever that property yields at that moment.
            services.AddTransient<ImplementationV2.ICacheItemList<SelectableItems.ISelectableSystemData, Model.Cache.SystemData>>
                (provider => provider.GetService<ICache>().Systems);

            services.AddTransient<ImplementationV2.ICacheItemList<SelectableItems.ISelectableHub,
                    Model.Cache.Hub>>(provider => provider.GetService<ICache>().Hubs);

            // Mobile data settings use the Implementation list interface, while systems and hubs
            // use ImplementationV2. The namespace aliases at the top keep these same-named types
            // apart.
            services.AddTransient<Implementation.ICacheItemList<SelectableItems.ISelectableMobileDataSetting,
                    SelectableItems.MobileDataSetting>>(provider => provider.GetService<ICache>().MobileDataSettings);

            services.AddTransientWithLazy<IAuthenticationLogic, AuthenticationLogic>();

            services.AddTransientWithLazy<IProcessHelper, ProcessHelper>();
            services.AddTransientWithLazy<IAzureHelper, AzureHelper>();
            services.AddTransientWithLazy<IComputerInteractionHelper, ComputerInteractionHelper>();

            // As a singleton, one TerminologyLoader and the IDynamicTerminology it receives live
            // for the provider's whole lifetime. The factory registered further down instead
            // builds a new loader on every Create call.
            services.AddSingleton<ITerminologyLoader, TerminologyLoader>();
            services.AddTransientWithLazy<IGeoService, GeoService>();
            services.AddTransientWithLazy<IFileStorageSettingsProvider, FileStorageSettingsProvider>();
            services.AddTransientWithLazy<IRoutingParameterProvider, RoutingParameterProvider>();
            services.AddTransientWithLazy<IPriceServiceTimeHelper, PriceServiceTimeHelperImplementation>();
            services.AddTransientWithLazy<IMailSender, MailSender>();


            services.AddSingleton<IFileStorageWrapper, FileStorageWrapper>();
            services.AddSingleton<IMessageProxySettings, MessageProxySettings>();

            services.AddSingletonWithLazy<IInternetOrderChecker, InternetOrderCheckerImplementation>();
            // The singleton receives a delegate rather than an IGeoService instance, so the geo
            // service is resolved from the container each time the delegate runs instead of being
            // captured once at construction.
            services.AddSingleton<IGeoServiceAccess, GeoServiceAccess>(c =>
                new GeoServiceAccess(() => c.GetService<IGeoService>()));

            // ICache has to stay a singleton because the cache-list registrations above read their
            // lists from it. A shorter lifetime would give each consumer its own separate cache.
            services.AddSingleton<ICache, CacheImplementation>();
            services.AddSingleton<IGlobalData, GlobalDataImplementation>();
            services.AddSingleton<IRoutingAttributesCache, RoutingAttributesCacheImplementation>();
            services.AddSingleton<ITerminologyProvider, TerminologyProviderImplementation>();

            services.AddTransientWithLazy<IFileStorageSettingsProviderFactory, FileStorageSettingsProviderFactory>();
            services.AddTransientWithLazy<IFileStorageWebApiAccessFactory, FileStorageWebApiAccessFactory>();
            services.AddTransientWithLazy<ISingleFileStorageCacheFactory, SingleFileStorageCacheFactory>();
            services.AddTransientWithLazy<IAuthenticationLogicFactory, AuthenticationLogicFactory>();
            services.AddTransientWithLazy<ITerminologyLoaderFactory, TerminologyLoaderFactory>();
            services.AddTransientWithLazy<ITalenomInvoiceApiSenderFactory, TalenomInvoiceApiSenderFactory>();
            services.AddTransientWithLazy<ISMSSenderFactory, SMSSenderFactory>();
            services.AddTransientWithLazy<ISFTPSenderFactory, SFTPSenderFactory>();
            services.AddTransientWithLazy<IFtpSenderFactory, FtpSenderFactory>();
            services.AddTransientWithLazy<IMaventaApiSenderFactory, MaventaApiSenderFactory>();
            services.AddTransientWithLazy<IHeerosApiSenderFactory, HeerosApiSenderFactory>();
            services.AddTransientWithLazy<ISapBnfcApiSenderFactory, SapBnfcApiSenderFactory>();
            services.AddTransientWithLazy<IObservableCollectionExFactory, ObservableCollectionExFactory>();
            services.AddTransientWithLazy<IMobileAppDesignConverterFactory, MobileAppDesignConverterFactory>();
            services.AddTransientWithLazy<IInternetOrderViewModelFactory, InternetOrderViewModelFactory>();
            // Factories for both the Implementation and the ImplementationV2 list families are
            // registered under separate interfaces. Moving a consumer from one family to the other
            // means changing which interface it requests.
            services.AddTransientWithLazy<ImplementationV2.ICacheItemListOfficeFactory, ImplementationV2.CacheItemListOfficeFactory>();
            services.AddTransientWithLazy<ImplementationV2.IFilteredListFactory, ImplementationV2.FilteredListFactory>();
            services.AddTransientWithLazy<Implementation.IFilteredListFactory, Implementation.FilteredListFactory>();
            services.AddTransientWithLazy<Implementation.ICacheItemListOfficeFactory, Implementation.CacheItemListOfficeFactory>();
            services.AddTransientWithLazy<IFormFlowInfoFactory, FormFlowInfoFactory>();
            services.AddTransientWithLazy<Implementation.IAddressZoneCacheFactory, Implementation.AddressZoneCacheFactory>();
            services.AddTransientWithLazy<IAutoTrailRuleFactory, AutoTrailRuleFactory>();
            services.AddTransientWithLazy<IOrderTabRowSeparatorFactory, OrderTabRowSeparatorFactory>();
            services.AddTransientWithLazy<IOrderTabItemSettingSeparatorFactory, OrderTabItemSettingSeparatorFactory>();
            services.AddTransientWithLazy<IViewModelWithModelObservableCollectionFactory, ViewModelWithModelObservableCollectionFactory>();
            services.AddTransientWithLazy<Implementation.IAccessRightCacheItemListFactory, Implementation.AccessRightCacheItemListFactory>();
            services.AddTransientWithLazy<IOrderSettingFactory, OrderSettingFactory>();
            services.AddTransientWithLazy<IWeightCalculationFactory, WeightCalculationFactory>();
            services.AddTransientWithLazy<IPriceListFactory, PriceListFactory>();
            services.AddTransientWithLazy<IPriceZoneFactory, PriceZoneFactory>();
            services.AddTransientWithLazy<IRegionFactory, RegionFactory>();
            services.AddTransientWithLazy<IPriceCollectionCalculationFactory, PriceCollectionCalculationFactory>();
            services.AddTransientWithLazy<IVehicleFactory, VehicleFactory>();
            services.AddTransientWithLazy<IHttpClientFactory, HttpClientFactory>();
            services.AddTransientWithLazy<IStateWindowWindowFactory, StateWindowWindowFactory>();
            services.AddTransientWithLazy<IRouteOptimizerSettingFactory, RouteOptimizerSettingFactory>();
            services.AddTransientWithLazy<Implementation.IOfficeCacheItemListFactory, Implementation.OfficeCacheItemListFactory>();
            services.AddTransientWithLazy<IPivotResultFactory, PivotResultFactory>();
            services.AddTransientWithLazy<IListCollectionViewSafeFactory, ListCollectionViewSafeFactory>();
            services.AddTransientWithLazy<ImplementationV2.IItemListFactory, ImplementationV2.ItemListFactory>();
            services.AddTransientWithLazy<ImplementationV2.ICacheItemListFactory, ImplementationV2.CacheItemListFactory>();
            services.AddTransientWithLazy<Implementation.IItemListFactory, Implementation.ItemListFactory>();
            services.AddTransientWithLazy<Implementation.ICacheItemListFactory, Implementation.CacheItemListFactory>();
            services.AddTransientWithLazy<Implementation.IAddressFormatElementCacheItemListFactory, Implementation.AddressFormatElementCacheItemListFactory>();
            services.AddTransientWithLazy<Implementation.ICacheItemList2Factory, Implementation.CacheItemList2Factory>();
            services.AddTransientWithLazy<Implementation.IListCollectionViewExFactory, Implementation.ListCollectionViewExFactory>();
            services.AddTransientWithLazy<IObservableCollectionWithDictionaryExFactory, ObservableCollectionWithDictionaryExFactory>();
            services.AddTransientWithLazy<ImplementationV2.IListCollectionViewExFactory, ImplementationV2.ListCollectionViewExFactory>();
            services.AddTransientWithLazy<Implementation.IOfficeReportCacheItemListFactory, Implementation.OfficeReportCacheItemListFactory>();
            services.AddTransientWithLazy<IReportFactory, ReportFactory>();
            services.AddTransientWithLazy<IStatusFactory, StatusFactory>();
            services.AddTransientWithLazy<IPivotGeneratorFactory, PivotGeneratorFactory>();
            services.AddTransientWithLazy<IPixieHttpSenderFactory, PixieHttpSenderFactory>();
            services.AddTransientWithLazy<IMailSenderMockFactory, MailSenderMockFactory>();
            services.AddTransientWithLazy<ICacheItemsFactory, CacheItemsFactory>();
            // The token provider is built here from a fixed endpoint string. The container shares
            // this one object and never supplies its constructor arguments.
            services.AddSingleton<IStsTokenProvider>(new StsTokenProvider("https://sts.example"));
            // StsCredentialProvider takes a Lazy key provider, so the signing-key source is only
            // resolved when credentials are first requested.
            services.AddSingleton<IStsCredentialProvider, StsCredentialProvider>();
        }

        /// <summary>
        /// Public, so it can be called on its own; it adds the mock message box and progress bar
        /// dialogs only when the flag is true.
        /// </summary>
        public static void RegisterServicesMockUserInterface(IServiceCollection services, bool mockUserInterface)
        {
            if (mockUserInterface)
            {
                services.AddTransientWithLazy<IMessageboxDialogService, Common.MockClasses.MessageboxDialogServiceMock>();
                services.AddTransientWithLazy<IProgressBarDialog, Common.MockClasses.ProgressBarDialogMock>();
            }
        }
    }
}
