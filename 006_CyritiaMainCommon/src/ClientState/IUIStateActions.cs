/*
 * Records one window's new state for an office by window name, and reads back the stored state.
 */
namespace Cyritia.Main.Common.ClientState;

public interface IUIStateActions
{
    public void HandleClientUIStateUpdated(
        int OFF_Id,
        string windowName,
        WindowState newWindowState);

    public UIState GetCurrentlyStoredUIState(int OFF_Id);

    public WindowState GetCurrentlyStoredWindowState(int OFF_Id, string windowName);
}
