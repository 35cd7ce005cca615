/*
 * Runs in an AppDomain, adding an assembly-resolve handler when constructed and logging that
 * domain's name when performInit is called.
 */
using System;

namespace c
{
    class CInitializeStorageOnDomain : MarshalByRefObject
    {
        public CInitializeStorageOnDomain()
        {
            // Attaches to whichever domain constructs this object, and each new instance adds one
            // more handler.
            AppDomain.CurrentDomain.AssemblyResolve += Module1.uo;
       }
        public void performInit() 
        {
            MessageLogger.logLine("\r\nInitializing Global (GUR) Variable Storage on domain " + AppDomain.CurrentDomain.FriendlyName);
        }
    }
}
