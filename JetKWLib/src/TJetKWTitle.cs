namespace JetKWLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One search result: the text shown in the result list, the number of the book it came from and
    /// the place of its entry (file id and anchor).
    /// </summary>
    [ComImport, Guid("DD8A6994-D55B-488E-A399-CF0795769E97"), TypeLibType(0x10c0)]
    public interface ITJetKWTitle
    {
        /// <summary>
        /// The text may hold line breaks and HTML such as an img tag for an outside character.
        /// </summary>
        [DispId(1)]
        string Title { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The number SetContentNo gave the book, so callers can index their own book lists with it.
        /// </summary>
        [DispId(2)]
        int ContentNo { get; set; }
        [DispId(3)]
        string FileID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        string Anchor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// new on this interface creates TJetKWTitleClass via the CoClass attribute.
    /// </summary>
    [ComImport, CoClass(typeof(TJetKWTitleClass)), Guid("4D3996BF-9A52-4A4C-8D34-5819CDD85E57")]
    public interface TJetKWTitle : ITJetKWTitle
    {
    }

    /// <summary>
    /// Shares its GUID with TJetKWTitle. A title the caller writes keeps the new text, because the
    /// collections hold the objects themselves.
    /// </summary>
    [Guid("4D3996BF-9A52-4A4C-8D34-5819CDD85E57"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TJetKWTitleClass : ITJetKWTitle, TJetKWTitle
    {
        [DispId(1)]
        public virtual string Title { get; set; }
        [DispId(2)]
        public virtual int ContentNo { get; set; }
        [DispId(3)]
        public virtual string FileID { get; set; }
        [DispId(4)]
        public virtual string Anchor { get; set; }
    }
}
