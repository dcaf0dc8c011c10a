/*
 * Event data carrying a status text and a flag that marks it as an error; the constructor sets
 * both, and the properties can change them later.
 */
namespace Cyritia.Main.Utility;

public class NewStatusEventArgs : EventArgs
{
    #region Member Variable
    String _text;
    bool _error;
    #endregion

    #region Properties
    public string Text
    {
        get { return _text; }
        set { _text = value; }
    }

    public bool Error
    {
        get { return _error; }
        set { _error = value; }
    }
    #endregion

    #region Constructors
    public NewStatusEventArgs(String text, bool error)
    {
        _text = text;
        _error = error;
    }
    #endregion
}
