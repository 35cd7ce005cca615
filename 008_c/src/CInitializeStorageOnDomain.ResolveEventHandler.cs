/*
 * Creating an instance hooks an assembly-resolve handler onto the current application domain.
 */
using System;
using System.Linq.Expressions;

namespace c {
internal class CInitializeStorageOnDomain:MarshalByRefObject
{
   public CInitializeStorageOnDomain()
   {
       // Each construction adds another subscription, so repeated instances register the handler
       // repeatedly.
       AppDomain.CurrentDomain.AssemblyResolve += 
       new ResolveEventHandler( Module1.un );
   }
}
}
