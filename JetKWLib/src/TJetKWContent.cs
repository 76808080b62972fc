namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One book found by GetContentList2: its name, the path of its .osw file (whose folder is the
    /// book's content root), its book type (a BT value) and whether it can be opened.
    /// </summary>
    [ComImport, Guid("02C19663-A347-4A9C-9A87-18076D55784B"), TypeLibType(0x10c0)]
    public interface ITJetKWContent
    {
        [DispId(1)]
        string BookName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        int BookType { get; set; }
        [DispId(4)]
        bool Enabled { get; set; }
    }

    /// <summary>
    /// new on this interface creates TJetKWContentClass via the CoClass attribute.
    /// </summary>
    [ComImport, CoClass(typeof(TJetKWContentClass)), Guid("AE0C99AD-2467-4671-91B4-27A578FC9CC6")]
    public interface TJetKWContent : ITJetKWContent
    {
    }

    /// <summary>
    /// Shares its GUID with TJetKWContent.
    /// </summary>
    [Guid("AE0C99AD-2467-4671-91B4-27A578FC9CC6"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TJetKWContentClass : ITJetKWContent, TJetKWContent
    {
        [DispId(1)]
        public virtual string BookName { get; set; }
        [DispId(2)]
        public virtual string Path { get; set; }
        [DispId(3)]
        public virtual int BookType { get; set; }
        [DispId(4)]
        public virtual bool Enabled { get; set; }
    }
}
