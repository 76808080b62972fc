namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One search condition: a word, the way it must match, and for a detail search the attribute of
    /// the field it is looked for in (such as "①").
    /// </summary>
    [ComImport, Guid("85E53E73-9824-492F-998A-88A16DF4197C"), TypeLibType(0x10c0)]
    public interface ITJetKWFindParameter
    {
        [DispId(1)]
        string SearchWord { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Empty outside a detail search.
        /// </summary>
        [DispId(2)]
        string Attribute { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        EMatchType EMatchType { get; set; }
    }

    /// <summary>
    /// new on this interface creates TJetKWFindParameterClass via the CoClass attribute.
    /// </summary>
    [ComImport, CoClass(typeof(TJetKWFindParameterClass)), Guid("8D31B0F1-0D05-4AB6-8814-9D1C8AF630F0")]
    public interface TJetKWFindParameter : ITJetKWFindParameter
    {
    }

    /// <summary>
    /// Shares its GUID with TJetKWFindParameter.
    /// </summary>
    [Guid("8D31B0F1-0D05-4AB6-8814-9D1C8AF630F0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TJetKWFindParameterClass : ITJetKWFindParameter, TJetKWFindParameter
    {
        [DispId(1)]
        public virtual string SearchWord { get; set; }
        [DispId(2)]
        public virtual string Attribute { get; set; }
        [DispId(3)]
        public virtual EMatchType EMatchType { get; set; }
    }
}
