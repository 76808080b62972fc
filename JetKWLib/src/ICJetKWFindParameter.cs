/*
 * Declares the native find-parameter collection interface by GUID. Declared order fixes its vtable
 * slots, so nothing may be reordered, and At(aIndex) marshals the returned interface pointer back
 * as a TJetKWFindParameter.
 */
namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(0x10c0), Guid("4AB61C80-BFBC-4169-8E00-106D6AB0D2AF")]
    public interface ICJetKWFindParameter
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] TJetKWFindParameter aParam);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TJetKWFindParameter At([In] int aIndex);
    }
}
