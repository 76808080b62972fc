namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Shares its GUID with CJetKWContents; the event source string is double-NUL terminated.
    /// </summary>
    [ComImport, ComSourceInterfaces("JetKWLib._ICJetKWContentsEvents\x0000\x0000"), Guid("5B0B9292-2ED2-4AD0-93EB-9CBCCA6A3472"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJetKWContentsClass : ICJetKWContents, CJetKWContents, _ICJetKWContentsEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] TJetKWContent aTitle);
        /// <summary>
        /// Index range is decided by the native object; GetCount gives the current size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TJetKWContent At([In] int aIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern int GetCount();
        /// <summary>
        /// Clears the list held by the native object; earlier At results may no longer match
        /// indices.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void Reset();
    }
}
