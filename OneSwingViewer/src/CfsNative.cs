/*
 * Declares the native entry points that the content initializer uses to work on named entries
 * inside container files: one replaces an entry with a file's contents, one copies an entry out
 * into a buffer the library allocates, and one hands that buffer back. Callers in this program
 * treat any non-zero int result as a failure.
 */
using System.Runtime.InteropServices;

/// <summary>
/// CFS Library interface
/// </summary>
public class CfsNative
{
    /// <summary>
    /// The platform loader finds this library by name. Each EntryPoint below must match the
    /// exported name exactly, or the first call throws EntryPointNotFoundException.
    /// </summary>
    private const string CFS_DLL = "cfs.dll";
    
    // 構成ファイル認証ファイル更新
    [DllImport(CFS_DLL, CharSet = CharSet.Unicode, 
        EntryPoint = "?updateDarAuthorityfile@CJCfs@FAP@@SAHPA_W00@Z")]
    public static extern int updateDarAuthorityfile(
        [MarshalAs(UnmanagedType.LPWStr)] string oswfile,
        [MarshalAs(UnmanagedType.LPWStr)] string aInputCertFile,
        [MarshalAs(UnmanagedType.LPWStr)] string aCertFile);

    // 構成ファイル認証ファイル参照
    [DllImport(CFS_DLL, CharSet = CharSet.Unicode,
        EntryPoint = "?referDarAuthorityfile@CJCfs@FAP@@SAHPA_W0PAPAXPAK@Z")]
    public static extern unsafe int referDarAuthorityfile(
        [MarshalAs(UnmanagedType.LPWStr)] string oswfile,
        [MarshalAs(UnmanagedType.LPWStr)] string certFile,
        byte** aBufferPtr,
        int* aBufferSize);

    // 認証ファイル解放処理
    [DllImport(CFS_DLL, CharSet = CharSet.Unicode,
        EntryPoint = "?releaseAuthFileData@CJCfs@FAP@@SAXPAX@Z")]
    public static extern unsafe void releaseAuthFileData(
        byte* aBufferPtr);        
}
