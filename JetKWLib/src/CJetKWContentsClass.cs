/*
 * Holds a growing list of content items for COM callers, with appending, zero-based reading,
 * counting and clearing, all on that one list.
 */
namespace JetKWLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComSourceInterfaces("JetKWLib._ICJetKWContentsEvents\x0000\x0000"), Guid("5B0B9292-2ED2-4AD0-93EB-9CBCCA6A3472"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJetKWContentsClass : ICJetKWContents, CJetKWContents, _ICJetKWContentsEvents_Event
    {
        /// <summary>
        /// Readonly, so Reset empties this same list rather than replacing it.
        /// </summary>
        private readonly List<TJetKWContent> mItems = new List<TJetKWContent>();

        [DispId(1)]
        public virtual void Add([In, MarshalAs(UnmanagedType.Interface)] TJetKWContent aTitle)
        {
            // Null and duplicate items are both kept, and items stay in insertion order, which At
            // indexes from zero.
            mItems.Add(aTitle);
        }
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual TJetKWContent At([In] int aIndex)
        {
            // An index below zero, or at or past the count, throws ArgumentOutOfRangeException.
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
        [DispId(1)]
        public virtual event _ICJetKWContentsEvents_KWContentsCallbackEventHandler KWContentsCallback;
    }
}
