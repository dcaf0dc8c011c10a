/*
 * Holds saved client UI state: the version string that saved it and, for each window key, optional
 * ribbon settings such as minimized state and layout mode.
 */
namespace Cyritia.Main.Common.ClientState;

public class UIState {
    public UIState() {
        StateByWindow = new Dictionary<string, WindowState>();
    }

    public string? SavedByCyritiaVersion { get; set; }
    public Dictionary<string, WindowState> StateByWindow { get; set; }
}

public class WindowState {
    public RibbonState? Ribbon { get; set; }
}

public class RibbonState {
    public bool Minimized { get; set; }
    public RibbonLayoutMode Layout { get; set; }
}
