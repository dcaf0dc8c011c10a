/*
 * Hosts the progress dialog; on close it notifies the Caller of a ProgressBarDialogViewModel
 * DataContext, doing nothing for another DataContext type or a null Caller.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Threading;

using Cyritia.Main.Common;
namespace Cyritia.Main.CustomControls.Dialog
{
    public partial class ProgressBarDialogWindow : Window
    {
        public ProgressBarDialogWindow()
        {
            InitializeComponent();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            (this.DataContext as ProgressBarDialogViewModel)?.Caller?.WindowClosed();
        }
        
    }
}
