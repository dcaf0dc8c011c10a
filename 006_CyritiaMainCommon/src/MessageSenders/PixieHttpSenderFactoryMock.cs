/*
 * Returns the injected sender on every call, so its recorded messages accumulate, or a new
 * PixieHttpSenderMock per call when no sender was given.
 */
namespace Cyritia.Main.Common.MessageSenders;

using Cyritia.Main.Server.Interfaces;

public class PixieHttpSenderFactoryMock : IPixieHttpSenderFactory
{
    private readonly IPixieHttpSender? _mockSender;

    public PixieHttpSenderFactoryMock()
    {
    }

    public PixieHttpSenderFactoryMock(IPixieHttpSender mockSender)
    {
        _mockSender = mockSender;
    }

    public IPixieHttpSender Create(int OFF_Id)
    {
        return _mockSender ?? new PixieHttpSenderMock();
    }
}
