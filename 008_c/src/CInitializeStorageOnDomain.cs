namespace c {
    using System;
    
     // allow run-time construction of an object to work out where it's running from, 
     // possibly cross-domain, original idea was to get the storage directory accessible to it
    internal class CInitializeStorageOnDomain: MarshalByRefObject {
        public CInitializeStorageOnDomain() {
            // subscribes in whichever domain constructs this; each new instance adds another
            // subscription
            AppDomain.CurrentDomain.AssemblyResolve += Module1.uq;
        }
    }
}
