/*
 * Wraps a COM collection of classification trainer errors that can be read through an enumerator
 * or by integer index.
 */
namespace FREngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Both methods are extern with no managed body, so each call goes through COM interop to the
    /// object registered under this Guid.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("111020DD-0000-1056-976E-008048D53AE3")]
    public class ClassificationTrainerErrorsClass : IClassificationTrainerErrors, ClassificationTrainerErrors
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the error for Index; DispId 4 is the dispatch number that late-bound callers use
        /// for this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern ClassificationTrainerError Item([In] int Index);
    }
}
