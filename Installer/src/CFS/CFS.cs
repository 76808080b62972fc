using System;
using System.Runtime.InteropServices;

namespace CFS
{
    /// <summary>
    /// 認可ファイル操作 (cfs.dll) ラッパー
    /// </summary>
    public class cfs
    {
        //Path of a DLL file
        private const String CFS_DLL = "cfs.dll";

        /// <summary>
        /// 認可ファイル更新関数
        /// </summary>
        [DllImport("cfs.DLL", EntryPoint = "?updateDarAuthorityfile@CJCfs@FAP@@SAHPA_W00@Z", CharSet = CharSet.Unicode)]
        public static extern int updateDarAuthorityfile(
                String oswfile,     //認可ファイルパス
                String aInputCertFile,  //入力ファイルパス
                String aCertFile);      //証明書出力ファイルパス

        /// <summary>
        /// 認可ファイル参照関数
        /// </summary>
        [DllImport("cfs.DLL", EntryPoint = "?referDarAuthorityfile@CJCfs@FAP@@SAHPA_W0PAPAXPAK@Z", CharSet = CharSet.Unicode)]
        public static extern unsafe int referDarAuthorityfile(
                String oswfile,         //認可ファイルパス
                String certFile,        //検索対象証明書ファイルパス
                byte ** aBufferPtr,     //返却バッファポインタ
                int * aBufferSize);     //返却バッファポインタサイズ

        /// <summary>
        /// referDarAuthorityfile() 返却バッファ解放
        /// </summary>
        [DllImport("cfs.DLL", EntryPoint = "?releaseAuthFileData@CJCfs@FAP@@SAXPAX@Z", CharSet = CharSet.Unicode)]
        public static extern unsafe void releaseAuthFileData(
                byte * aBufferPtr);     //返却バッファポインタ
    }
}
