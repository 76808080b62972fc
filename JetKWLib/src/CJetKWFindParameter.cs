/*
 * Lets C# code write new CJetKWFindParameter() to create a CJetKWFindParameterClass, via the
 * CoClass attribute and shared GUID.
 */
namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(CJetKWFindParameterClass)), Guid("D35DA82C-4838-4570-9B90-DD2E4F0E00CE")]
    public interface CJetKWFindParameter : ICJetKWFindParameter, _ICJetKWFindParameterEvents_Event
    {
    }
}
