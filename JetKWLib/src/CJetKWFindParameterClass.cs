/*
 * Keeps an ordered in-memory list of find parameters behind the COM interface, with append,
 * zero-based lookup, count and clear, and declares three events for its source interface.
 */
namespace JetKWLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComSourceInterfaces("JetKWLib._ICJetKWFindParameterEvents\x0000\x0000"), ClassInterface(ClassInterfaceType.None), Guid("D35DA82C-4838-4570-9B90-DD2E4F0E00CE"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJetKWFindParameterClass : ICJetKWFindParameter, CJetKWFindParameter, _ICJetKWFindParameterEvents_Event
    {
        private readonly List<TJetKWFindParameter> mItems = new List<TJetKWFindParameter>();

        [DispId(1)]
        public virtual void Add([In, MarshalAs(UnmanagedType.Interface)] TJetKWFindParameter aParam)
        {
            // Accepts null and repeated items alike, and insertion order is the order At indexes.
            mItems.Add(aParam);
        }
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual TJetKWFindParameter At([In] int aIndex)
        {
            // Example: after two Add calls, At(1) returns the second item and At(2) throws
            // ArgumentOutOfRangeException.
            return mItems[aIndex];
        }
        [DispId(2)]
        public virtual int GetCount()
        {
            return mItems.Count;
        }
        [DispId(3)]
        public virtual void Reset()
        {
            mItems.Clear();
        }
        /// <summary>
        /// Event DispIds number the source interface and are separate from the method DispIds
        /// above.
        /// </summary>
        [DispId(1)]
        public virtual event _ICJetKWFindParameterEvents_FindStartEventHandler FindStart;
        [DispId(2)]
        public virtual event _ICJetKWFindParameterEvents_FindStopEventHandler FindStop;
        [DispId(3)]
        public virtual event _ICJetKWFindParameterEvents_CheckCancelEventHandler CheckCancel;
    }
}
