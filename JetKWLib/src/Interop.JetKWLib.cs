#pragma warning disable 1591
using System;
using System.Runtime.InteropServices;

namespace JetKWLib
{
#if JETKWLIB_OLD_INTEROP
	// CJetKWContents.cs declares this type in the shape the viewer uses; this older copy stays out of the build.
	/// <summary>
	/// CoClass lets `new CJetKWContents()` create the coclass. ComEventInterface ties its events to
	/// the provider class that the runtime creates for subscriptions.
	/// </summary>
	[ComEventInterface(typeof(_ICJetKWContentsEvents), typeof(_ICJetKWContentsEvents_EventProvider))]
	[CoClass(typeof(CJetKWContentsClass))]
	[Guid("31221EC4-7A77-894C-831C-11A131FD470A")]
	internal interface CJetKWContents : _CJetKWContents, _ICJetKWContentsEvents_Event
	{
	}
#endif

	[CoClass(typeof(CJetKWEntryClass))]
	[Guid("2B86452A-5A30-D249-87BD-1A6DC8527119")]
	internal interface CJetKWEntry : _CJetKWEntry, _IJetKWEntEvents_Event
	{
	}

	[ComEventInterface(typeof(_I_CJetKWTitlesEvents), typeof(_I_CJetKWTitlesEvents_EventProvider))]
	[CoClass(typeof(_CJetKWTitlesClass))]
	[Guid("D95E49C4-7FEF-534A-B700-B0BCA1330746")]
	internal interface CJetKWTitles : _CJetKWTitles, _I_CJetKWTitlesEvents_Event
	{
	}
}
#pragma warning restore 1591
