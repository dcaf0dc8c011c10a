/*
 * Builds one importer per delivery: the shared services are injected once into the factory, and
 * each Create call pairs them with the caller's office id and delivery.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Logic;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Server.Interfaces.Ai;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.EmailOrderAi;

public class EmailOrderAiImporterFactory : IEmailOrderAiImporterFactory
{
    private readonly IEmailOrderAgent _emailOrderAgent;
    private readonly IGlobalData _globalData;
    private readonly IAddress _address;
    private readonly IAi _ai;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly IObservableCollectionExFactory _observableCollectionExFactory;
    private readonly IFileStorageWrapper _fileStorage;
    private readonly IAttachmentFactory _attachmentFactory;

    public EmailOrderAiImporterFactory(IEmailOrderAgent emailOrderAgent, IGlobalData globalData, IAddress address,
        IAi ai, ICyritiaLogger cyritiaLogger, IObservableCollectionExFactory observableCollectionExFactory,
        IFileStorageWrapper fileStorage, IAttachmentFactory attachmentFactory)
    {
        _emailOrderAgent = emailOrderAgent;
        _globalData = globalData;
        _address = address;
        _ai = ai;
        _cyritiaLogger = cyritiaLogger;
        _observableCollectionExFactory = observableCollectionExFactory;
        _fileStorage = fileStorage;
        _attachmentFactory = attachmentFactory;
    }

    /// <summary>
    /// Each call constructs a new importer, so EmailText starts empty and no training-data id
    /// carries over; a null delivery is accepted, and the importer then reports no delivery and
    /// Apply does nothing.
    /// </summary>
    public EmailOrderAiImporter Create(int OFF_Id, Delivery delivery)
    {
        // The OFF_Id given here drives the customer e-mail lookup and search tools, while saved
        // attachment files use the delivery's own OFF_Id.
        return new EmailOrderAiImporter(_emailOrderAgent, _globalData, _address, _ai, OFF_Id, delivery,
            _cyritiaLogger, _observableCollectionExFactory, _fileStorage, _attachmentFactory);
    }
}
