namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source name ends in two NULs; the GUID matches CJetKWFindParameter.
    /// </summary>
    [ComImport, ComSourceInterfaces("JetKWLib._ICJetKWFindParameterEvents\x0000\x0000"), ClassInterface(ClassInterfaceType.None), Guid("D35DA82C-4838-4570-9B90-DD2E4F0E00CE"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJetKWFindParameterClass : ICJetKWFindParameter, CJetKWFindParameter, _ICJetKWFindParameterEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] TJetKWFindParameter aParam);
        /// <summary>
        /// Valid indices are governed natively; check GetCount before calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TJetKWFindParameter At([In] int aIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern int GetCount();
        /// <summary>
        /// Empties the native parameter list; counts taken before Reset are stale afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void Reset();
    }
}
