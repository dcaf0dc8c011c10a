/*
 * Handles a custom keyboard command identified by a System.ConsoleKey value.
 */
using Cyritia.Main.Common;
using System;

namespace Cyritia.Main.Common
{
    public interface IRadGridViewCustomKeyboardCommands
    {
        void CustomKeyboardCommands(System.ConsoleKey key);
    }
}
