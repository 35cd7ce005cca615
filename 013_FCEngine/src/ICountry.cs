/*
 * Describes one country entry in the COM engine. It has a read-only IsEnabled flag beside Enable
 * and Disable calls, a recognition-language list changed by name, tax and tax-group collections, a
 * Name, and many settable strings for keywords, regular-expression patterns, and IBAN and VAT ID
 * prefixes and bodies. Each member is an InternalCall forwarded to the COM object. Strings cross
 * as BSTRs, and setter arguments are marked In, so values flow one way. Declaration order, even of
 * get and set inside a property, fixes the vtable slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this interface as dual. Early-bound
    /// calls use vtable slots in declaration order, and late-bound callers use the dispatch IDs on
    /// each member.
    /// </summary>
    [ComImport, Guid("C00020AE-0000-48FF-9197-57B7554849BA"), TypeLibType(4288)]
    public interface ICountry
    {
        /// <summary>
        /// No setter is declared, so IsEnabled is read-only here. With no MarshalAs, the bool uses
        /// the default COM marshaling as a VARIANT_BOOL.
        /// </summary>
        [DispId(1)]
        bool IsEnabled
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Languages has only a getter, which returns an interface pointer. This interface changes
        /// languages only through the two methods below, and each takes a language name passed as a
        /// BSTR.
        /// </summary>
        [DispId(2)]
        FCEngine.IStringsCollection Languages
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Because languages are added by name rather than by index, the COM object decides how
        /// unknown or repeated names are handled. The runtime raises any failing HRESULT it returns
        /// as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void AddRecognitionLanguage([In, MarshalAs(UnmanagedType.BStr)] string LanguageName);
        /// <summary>
        /// Removal also goes by name, so the caller supplies a name, not a position in Languages.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DeleteRecognitionLanguage([In, MarshalAs(UnmanagedType.BStr)] string LanguageName);
        /// <summary>
        /// Alpha2Code is a plain string with no length or format check on this side. The setter
        /// passes the value in as a BSTR, and any checking happens inside the COM object.
        /// </summary>
        [DispId(5)]
        string Alpha2Code
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// This property and the next two are single strings, so changing any part of one means
        /// reading the whole value, editing it and assigning it back. There is no per-item add or
        /// remove.
        /// </summary>
        [DispId(6)]
        string CurrencyNames
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(7)]
        string DecimalMarkers
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(8)]
        string DigitGroupingMarks
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The four label-keyword properties from here on follow one pattern: a BSTR getter and
        /// setter share one dispatch ID, numbered 9 to 12 in declaration order.
        /// </summary>
        [DispId(9)]
        string TotalLabelKeywords
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(10)]
        string TotalNettoLabelKeywords
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(11)]
        string TotalTaxLabelKeywords
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The attributes on this setter are in a different order from its neighbours, which has no
        /// effect. Only the order of member declarations matters for the vtable.
        /// </summary>
        [DispId(12)]
        string TaxRateLabelKeywords
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        /// <summary>
        /// The pattern is held as an ordinary string. Nothing in this interface compiles or checks
        /// it, so a malformed pattern passes through here and any error comes from the COM object.
        /// </summary>
        [DispId(13)]
        string BankAccountRegExp
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(14)]
        string BankAccountKeywords
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// This pattern is handled like BankAccountRegExp: it is passed as a plain string and not
        /// checked on this side.
        /// </summary>
        [DispId(15)]
        string BankCodeRegExp
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(16)]
        string BankCodeKeywords
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The IBAN settings take dispatch IDs 17 to 20 as four separate strings (prefix,
        /// recognized prefix, body and keywords), and each has its own getter and setter.
        /// </summary>
        [DispId(17)]
        string IbanPrefix
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(17)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(18)]
        string IbanRecognizedPrefix
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(19)]
        string IbanBody
        {
            [DispId(19)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(19)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        [DispId(20)]
        string IbanKeywords
        {
            [DispId(20)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The VAT ID settings match the IBAN group at dispatch IDs 21 to 24 (prefix, recognized
        /// prefix, body and keywords), and each is a BSTR string.
        /// </summary>
        [DispId(21)]
        string VatIdPrefix
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(22)]
        string VatIdRecognizedPrefix
        {
            // The setter is declared before the getter here and in NationalVatIdKeywords.
            // Declaration order sets vtable order, so swapping them would send get and set calls
            // to each other's slots.
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(23)]
        string VatIdBody
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(24)]
        string VatIdKeywords
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(24)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(25)]
        string NationalVatIdRegExp
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(25)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(26)]
        string NationalVatIdKeywords
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(26)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Taxes and TaxGroups have no setters, so neither collection can be replaced through this
        /// interface. Each getter returns an interface pointer.
        /// </summary>
        [DispId(27)]
        FCEngine.ITaxes Taxes
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(28)]
        FCEngine.ITaxGroups TaxGroups
        {
            [DispId(28)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Name has dispatch ID 29, after all the recognition settings. A member inserted before it
        /// would shift its vtable slot away from the COM type.
        /// </summary>
        [DispId(29)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(29)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(29)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Enable and Disable take no arguments and return nothing. A caller learns of failure only
        /// through the exception the runtime raises for a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        void Enable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        void Disable();
    }
}
