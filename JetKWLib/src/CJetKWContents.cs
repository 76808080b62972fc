/*
 * Lets C# code write new CJetKWContents() to create a CJetKWContentsClass, through the CoClass
 * attribute and the shared GUID.
 */
namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(CJetKWContentsClass)), Guid("5B0B9292-2ED2-4AD0-93EB-9CBCCA6A3472")]
    public interface CJetKWContents : ICJetKWContents, _ICJetKWContentsEvents_Event
    {
    }
}
