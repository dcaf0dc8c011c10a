using Cyritia.Main.Common.MockClasses;
using Cyritia.Main.Update.UpdateService;

namespace Cyritia.Main.Update.Tests;

public class MainMessageHandlerTests
{
    // UpdateTool restarts the service with these start parameters; without a database the
    // worker thread only waits for one until StopServer.
    [Fact]
    public void StartServer_StartParametersSelectSecondStepAndAfterSelfUpdate()
    {
        var handler = new MainMessageHandler(null, new ProgressBarDialogMock(), new MessageboxDialogServiceMock(), null, null, null);
        try
        {
            Assert.True(handler.StartServer(new[] { "/second", "/afterselfupdate" }, false));
            Assert.True(handler.SecondStep);
            Assert.True(handler.AfterSelfUpdate);
        }
        finally
        {
            handler.StopServer();
        }
    }
}
