/*
 * Defines an XML text editor view model. It covers text and syntax highlighting text, validation,
 * insertion, search and replace focus, indenting and EDIFACT simplification. It raises property
 * change and data change events.
 */
using System;
using System.ComponentModel;

namespace Cyritia.Main.Common
{
    public interface IXmlEditorViewModel
    {
        string SyntaxHightlightingText { get; set; }
        string Text { get; set; }

        bool CheckXML(bool param);

        void InsertTextAtCurrentPosition(string text);

        int InsertTextAfterFirstOccurance(string str1, string str2);
        void FocusSearch();
        void FocusReplace();
        void SetSearcherIsReplaceOn(bool value);
        void Indent();
        void SimplifyEdifact();

        event PropertyChangedEventHandler PropertyChanged;
        event EventHandler DataIsChanged;
        event EventHandler<PropertyChangedEventArgs> WeakPropertyChanged;
    }
}
