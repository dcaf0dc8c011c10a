/*
 * Creates free-text message view models, passing each the same logger, cache and global data, plus
 * the message action held in a Lazy wrapper.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Utility;
using FreeTextMessage = Cyritia.Main.Model.Dispatch.FreeTextMessage;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class FreeTextMessageViewModelFactory : IFreeTextMessageViewModelFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly System.Lazy<IFreeTextMessageAction> _freeTextMessageAction;
    private readonly ICache _cache;
    private readonly IGlobalData _globalData;

    public FreeTextMessageViewModelFactory(ICyritiaLogger cyritiaLogger,
        Lazy<IFreeTextMessageAction> freeTextMessageAction, ICache cache, IGlobalData globalData)
    {
        _cyritiaLogger = cyritiaLogger;
        _freeTextMessageAction = freeTextMessageAction;
        _cache = cache;
        _globalData = globalData;
    }

    public FreeTextMessageViewModel Create(FreeTextMessage model)
    {
        // The action is resolved on the first Create call, not when the factory is built, and the
        // same instance is reused for every view model after that.
        return new FreeTextMessageViewModel(_cyritiaLogger, _freeTextMessageAction.Value, _cache, _globalData, model);
    }
}
