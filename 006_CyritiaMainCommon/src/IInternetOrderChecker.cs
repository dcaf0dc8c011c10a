/*
 * Tracks internet orders for one office. Start takes an office id, Stop ends the tracking,
 * ThreadWorker is the worker entry point, and IncomingMessage receives batches of models. Orders
 * holds the order view models and can also be returned as a read-only collection. The User methods
 * open, save, close or fetch single orders.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Cyritia.Main.Common
{
    public interface IInternetOrderChecker
    {
        int OFF_Id { get; set; }
        ObservableCollectionEx<InternetOrderViewModel> Orders { get; }

        void IncomingMessage(List<ModelBase> models);

        void Start(int OFF_Id);

        void Stop();

        void ThreadWorker();

        void UserCloseInternetOrder(InternetOrderViewModel io);

        InternetOrderViewModel UserGetInternetOrder(int OFF_Id, int DEL_Id);

        void UserOpenInternetOrder(InternetOrderViewModel io);

        void UserSaveInternetOrder(InternetOrderViewModel io);

        /// <summary>
        /// Event for Web-Interface, raised after writing XML file from InternetOrder (3LW)
        /// </summary>
        /// <param name="OFF_Id">Current Office</param>
        /// <param name="DEL_Id">Primary key for created InternetOrder</param>
        void InternetOrderCreated(int OFF_Id, int DEL_Id);

        ReadOnlyCollection<InternetOrderViewModel> GetOrdersAsReadOnly();
    }

    /// <summary>
    /// Builds an InternetOrderViewModel from one Dispatch InternetOrder model.
    /// </summary>
    public interface IInternetOrderViewModelFactory
    {
        InternetOrderViewModel Create(Cyritia.Main.Model.Dispatch.InternetOrder model);
    }

}
