/*
 * Declares the native contents interface by GUID. Its four methods match the managed collection's,
 * and their declared order fixes the COM vtable slots, so reordering them would call the wrong
 * slot.
 */
namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C14D86F2-72FE-4A1C-9078-7461E1E1726D"), TypeLibType(0x10c0)]
    public interface ICJetKWContents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] TJetKWContent aTitle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        int GetCount();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TJetKWContent At([In] int aIndex);
    }
}
