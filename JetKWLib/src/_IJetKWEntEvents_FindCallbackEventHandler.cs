/*
 * Handler shape for FindCallback; aCancel is by ref, so a handler's write reaches whoever raised
 * the event.
 */
using System.Runtime.InteropServices;

namespace JetKWLib
{
	[ComVisible(false)]
	public delegate void _IJetKWEntEvents_FindCallbackEventHandler([In] ulong hContent, [In, MarshalAs(UnmanagedType.I4)] JETKWEFindingStatus aStatus, [In] int aProgressRate, [In] int aItemCount, [In, Out] ref int aCancel);
}
