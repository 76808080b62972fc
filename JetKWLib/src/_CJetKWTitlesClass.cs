/*
 * Keeps titles in a list in the order Add receives them, with no check for null or duplicates.
 * GetCount and At read that list, and Reset empties it so the same object can be refilled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JetKWLib
{
	// Generated from CoClass: 8A07B650-69CA-40EF-8C08-76111BE182A4

	[ComSourceInterfaces("JetKWLib._I_CJetKWTitlesEvents")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("8A07B650-69CA-40EF-8C08-76111BE182A4")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class _CJetKWTitlesClass : I_CJetKWTitles, _CJetKWTitles, _I_CJetKWTitlesEvents_Event, CJetKWTitles
	{
		private readonly List<TJetKWTitle> mItems = new List<TJetKWTitle>();

		[DispId(1)]
		public virtual void Add([MarshalAs(UnmanagedType.Interface), In] TJetKWTitle aTitle)
		{
			mItems.Add(aTitle);
		}
		[DispId(2)]
		public virtual int GetCount()
		{
			return mItems.Count;
		}
		/// <summary>
		/// Clearing keeps the list's capacity; GetCount returns 0 afterwards.
		/// </summary>
		[DispId(3)]
		public virtual void Reset()
		{
			mItems.Clear();
		}
		/// <summary>
		/// aIndex must lie from 0 to GetCount() minus 1; otherwise the list indexer throws
		/// ArgumentOutOfRangeException. For example, At(2) after two Adds throws.
		/// </summary>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual TJetKWTitle At([In] int aIndex)
		{
			return mItems[aIndex];
		}
		/// <summary>
		/// The older interop's title search; the program does not call it, and the stand-in engine
		/// offers none.
		/// </summary>
		[DispId(1)]
		public virtual int OpenTitlesSearch(int iItemPos)
		{
			throw new NotSupportedException("OpenTitlesSearch");
		}
		[DispId(2)]
		public virtual void CloseTitlesSearch()
		{
			throw new NotSupportedException("CloseTitlesSearch");
		}
		[DispId(1)]
		public virtual event _I_CJetKWTitlesEvents_TitleCallbackEventHandler TitleCallback;
	}
}
