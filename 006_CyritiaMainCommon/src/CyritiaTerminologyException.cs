/*
 * Exception carrying just a message, passed unchanged to System.Exception.
 */
using System;

namespace Cyritia.Main.Common
{
    public class CyritiaTerminologyException : System.Exception
    {

        public CyritiaTerminologyException(string errorText) : base(errorText)
        {

        }


    }
}
