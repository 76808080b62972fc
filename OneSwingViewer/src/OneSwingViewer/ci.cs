/*
 * Re-keys the protected parameter entry inside pre-installed content containers. The public method
 * lists marker files in a shared application-data folder and decrypts each marker's name into a
 * decryption key and a registry key. It reads a folder path through that registry key and walks
 * the folder recursively for .osw containers. For each container, the entry is copied out through
 * the native bindings into a temp file, decrypted in place with the marker's key, re-encrypted in
 * place and written back. A marker is deleted only after all of its containers succeed, and any
 * failure surfaces as ContentInitializeException with a stage code at the start of its message.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
//packages
using CertificationLib;

/// <summary>
/// Path pieces are joined with a backslash, and PIK_SUB_DIR is appended under the common
/// application-data folder.
/// </summary>
public class ContentInitializeDef
{
    /// <summary>
    /// Serves as the empty default for string fields and as the replacement text that strips the
    /// .pik extension from marker names.
    /// </summary>
    public const string BLANK = "";
    public const string STR_FILE_SEPARATOR = "\\";
    public const string STR_SLASH = "/";
    /// <summary>
    /// Separates the decryption key from the registry key in a decrypted marker name. Exactly one
    /// occurrence is expected.
    /// </summary>
    public const string INFO_SEP = "::";
    public const string EXTN_OSW = ".osw";
    public const string EXTN_PIK = ".pik";
    /// <summary>
    /// Already uses backslashes, so the later slash-to-backslash replace leaves this part
    /// unchanged.
    /// </summary>
    public const string PIK_SUB_DIR = "oneswing\\pik";
}

namespace OneSwingViewer
{
    /// <summary>
    /// OneSwingViewer Content Initialize Exception
    /// </summary>
    public class ContentInitializeException : Exception
    {
        /// <summary>
        /// These codes start the exception message. Every code except this one ends in a colon so
        /// that a detail, a native result code or an inner exception message, can follow. Marker
        /// decryption failures therefore carry no detail at all.
        /// </summary>
        public const string ERR_DECRYPT_PIK = "CI-E10";
        public const string ERR_REFER = "CI-E20:";
        public const string ERR_WRITE_TEMP = "CI-E30:";
        public const string ERR_DECRYPT_COMP = "CI-E40:";
        public const string ERR_ENCRYPT_COMP = "CI-E50:";
        public const string ERR_WRITE_COMP = "CI-E60:";
        public const string ERR_DELETE_PIK = "CI-E70:";
        public const string ERR_OTHER = "CI-E99:";


        /// <summary>
        /// Only the code and detail text travel with the exception; no inner exception is attached.
        /// </summary>
        public ContentInitializeException(string message) : base(message)
        {
            //NOP.
        }
    }

    /// <summary>
    /// OneSwingViewer Content Initialize Program
    /// </summary>
    public class ContentsInitialize
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by every decrypt and encrypt call
        /// for all containers.
        /// </summary>
        static CertificationEnt certificationEnt = new CertificationEntClass();

        
        //comression file before process.
        private class InitializeInfo
        {
            /// <summary>
            /// Holds the UTF-8 bytes of the first part of the decrypted marker name.
            /// </summary>
            public byte[] decryptKey;

            /// <summary>
            /// Stays false unless the marker name decrypted into exactly two parts. A false value
            /// makes the caller skip the marker and leave its file on disk.
            /// </summary>
            public bool isCollectFile;

            public string registryKey = ContentInitializeDef.BLANK;
        }

        //comression file info
        private class CompressInfo
        {
            /// <summary>
            /// Names the entry inside each container that is read out and then rewritten under the
            /// same name.
            /// </summary>
            public const string FILE_COMPRESSJKS = "compress.jks";

            public string oswFile = ContentInitializeDef.BLANK;
            /// <summary>
            /// GetTempFileName creates an empty temp file at construction time, so each
            /// CompressInfo owns one temp file from the start.
            /// </summary>
            public string paramFile = System.IO.Path.GetTempFileName();
            public byte[] decryptKey;

            /// <summary>
            /// Holds the managed copy of the bytes returned by the native library; bufSize always
            /// equals buf.Length.
            /// </summary>
            public byte[] buf;
            public int bufSize;

            /// <summary>
            /// Deletes the temp file again at finalization. This covers containers whose stages
            /// threw before deleteCompParamFile ran. Errors are swallowed because an exception
            /// escaping a finalizer would end the process.
            /// </summary>
            ~CompressInfo()
            {
                try
                {
                    System.IO.File.Delete(paramFile);
                }
                catch (Exception)
                {
                    // NOP. (ignore error)
                }
            }
        }

        // ファイル一覧取得処理
        /// <summary>
        /// get Content-initialize system file reference key List
        /// </summary>
        /// <returns>system file reference key List</returns>
        private static List<string> getUnInitFileNames()
        {
            // Returns bare marker names. For ...\oneswing\pik\ABC.pik the list gets "ABC". An
            // empty list means there are no markers, and the caller then does nothing.
            List<string> files = new List<string>();

            string pikDir = System.Environment.GetFolderPath(
                                    System.Environment.SpecialFolder.CommonApplicationData)
                                + "\\" + ContentInitializeDef.PIK_SUB_DIR;
            // PIKディレクトリの存在チェック
            if (string.IsNullOrEmpty(pikDir)) 
            {
                return files;
            }
            pikDir = pikDir.Replace(ContentInitializeDef.STR_SLASH, 
                                    ContentInitializeDef.STR_FILE_SEPARATOR);

            // A missing folder is not an error; it simply means there is nothing to initialize.
            if (!System.IO.Directory.Exists(pikDir))
            {
                return files;
            }
            // pik一覧取得
            string[] allFiles = System.IO.Directory.GetFiles(pikDir);

            if (allFiles != null && allFiles.Length != 0)
            {
                // pik一覧から拡張子部を除去
                for(int i = 0; i < allFiles.Length; i++)
                {
                    // EndsWith here is case-sensitive, so a file ending in .PIK is not picked up.
                    if (!string.IsNullOrEmpty(allFiles[i]) 
                        && allFiles[i].EndsWith(ContentInitializeDef.EXTN_PIK))
                    {
                        string[] dirs = allFiles[i].Split(
                            new string[] { ContentInitializeDef.STR_FILE_SEPARATOR }, 
                            StringSplitOptions.None);
                        // The last backslash-separated segment is the file name.
                        string name = dirs[dirs.Length -1];
                        // The remaining name is the hex ciphertext that getUnInitInfo decrypts.
                        // The file contents are never read.
                        name = name.Replace(ContentInitializeDef.EXTN_PIK, 
                            ContentInitializeDef.BLANK);
                        files.Add(name);
                    }
                }
            }
            return files;
        }

        // ファイル内容取得処理
        /// <summary>
        /// get Content-initialize system file content
        /// </summary>
        /// <param name="enc">file content</param>
        /// <returns>Content-initialize system file content</returns>
        private static InitializeInfo getUnInitInfo(string enc)
        {
            try 
            {    
                // A fresh object has isCollectFile false, so a name that decrypts to anything
                // other than two parts yields a skip rather than an error.
                InitializeInfo initInfo = new InitializeInfo();

                // AesDecrypt
                string aesDec = Crypt.DecryptByAes(enc, Crypt.AES_KEY, Crypt.AES_IV);
                // A null result is treated like a malformed name: the unflagged info is returned.
                if (aesDec != null)
                {
                    // コレクションファイルとレジストリキー取得
                    string[] keys = aesDec.Split(
                        new string[] { ContentInitializeDef.INFO_SEP }, 
                                        StringSplitOptions.None);
                    // "k::r" gives key bytes of "k" and registry key "r". Both "k::r::x" and a
                    // string without "::" leave the info unflagged.
                    if (keys != null && keys.Length == 2)
                    {
                        initInfo.decryptKey = Encoding.UTF8.GetBytes(keys[0]);
                        initInfo.registryKey = keys[1];
                        initInfo.isCollectFile = true;
                    }
                }
                return initInfo;
            }
            catch (Exception)
            {
                // Bad hex (FormatException) and a wrong key or padding (CryptographicException)
                // both end up here. The caller lets this propagate, so one unreadable marker stops
                // the whole run with CI-E10.
                throw new ContentInitializeException(ContentInitializeException.ERR_DECRYPT_PIK);
            }
        }

        // コレクションファイル一覧取得
        /// <summary>
        /// Get All Collection File in ParamPath
        /// </summary>
        /// <param name="path">CollectionParamPath</param>
        /// <returns>List of Collection File</returns>
        private static List<string> getOswFiles(string path)
        {
            // Collects files depth-first: the .osw files directly in path come first, then each
            // subdirectory's results in the order GetDirectories returns them.
            List<string> files = new List<string>();

            // コレクションファイルパスの検索準備
            if (string.IsNullOrEmpty(path)) 
            {
                // A null or empty registry value yields no containers. The caller still deletes
                // the marker afterwards, because deletion does not depend on the count.
                return files;
            }
            path = path.Replace(ContentInitializeDef.STR_SLASH, 
                                ContentInitializeDef.STR_FILE_SEPARATOR);

            // A path that does not exist is handled the same way as an empty one.
            if (!System.IO.Directory.Exists(path))
            {
                return files;
            }

            // コレクションファイル一覧取得
            // 直下
            string[] allOswFiles = System.IO.Directory.GetFiles(path);
            if (allOswFiles != null && allOswFiles.Length != 0)
            {
                for(int i = 0; i < allOswFiles.Length; i++)
                {
                    // The match is case-sensitive, so .OSW files are not collected.
                    if (!string.IsNullOrEmpty(allOswFiles[i]) 
                        && allOswFiles[i].EndsWith(ContentInitializeDef.EXTN_OSW))
                    {
                        files.Add(allOswFiles[i]);
                    }
                }
            }

            // 下層
            string[] dirs = System.IO.Directory.GetDirectories(path);
            if (dirs != null && dirs.Length != 0)
            {
                foreach (string dir in dirs)
                {
                    // Recurses into every subdirectory. An access error at any level throws, and
                    // the public method wraps it as CI-E99.
                    files.AddRange(getOswFiles(dir));
                }
            }
            return files;
        }

        // 処理完了管理ファイル削除処理
        /// <summary>
        /// delete Initialized system file
        /// </summary>
        /// <param name="fileName">deleting file name</param>
        private static void deleteInitializedFile(string fileName)
        {
            try
            {
                // Rebuilds the same folder as getUnInitFileNames and appends the bare name plus
                // .pik, so "ABC" deletes ...\oneswing\pik\ABC.pik.
                string pikDir = System.Environment.GetFolderPath(
                                        System.Environment.SpecialFolder.CommonApplicationData) 
                                    + "\\" + ContentInitializeDef.PIK_SUB_DIR;
                pikDir = pikDir.Replace(ContentInitializeDef.STR_SLASH, 
                                        ContentInitializeDef.STR_FILE_SEPARATOR);
                // ファイルの削除
                System.IO.File.Delete(pikDir +
                            ContentInitializeDef.STR_FILE_SEPARATOR +
                            fileName + ContentInitializeDef.EXTN_PIK);
            }
            catch (Exception ex)
            {
                // File.Delete does not throw for a file that is already gone, so this mainly
                // reports locked or access-denied markers as CI-E70 plus the message.
                throw new ContentInitializeException(ContentInitializeException.ERR_DELETE_PIK + ex.Message);
            }
        }

        // 一時ファイル作成、認証ファイル参照
        /// <summary>
        /// create temporary file and referring authentication file
        /// </summary>
        /// <param name="compInfo">comression file info</param>
        /// <returns>comression file info</returns>
        private static unsafe CompressInfo referCompParam(CompressInfo compInfo)
        {
            // The native call fills both values through pointers: bufFromDll receives a buffer
            // allocated by the library, and bufSize its length in bytes.
            byte* bufFromDll = null;
            int bufSize = 0;

            // osw内の認証ファイル参照
            int res = CfsNative.referDarAuthorityfile(compInfo.oswFile,
                CompressInfo.FILE_COMPRESSJKS, &bufFromDll, &bufSize);

            // A non-zero result becomes, for example, "CI-E20:5", and the method returns before
            // any copy or release.
            if (res != 0)
            {
                throw new ContentInitializeException(ContentInitializeException.ERR_REFER + res.ToString());
            }
            // Copies byte by byte into managed memory so the native buffer can be handed back at
            // once. A size of zero gives an empty array.
            compInfo.buf = new byte[bufSize];
            compInfo.bufSize = bufSize;

            for (int i = 0; i < bufSize; i++)
            {
                compInfo.buf[i] = bufFromDll[i];
            }
            // Must come after the copy, because bufFromDll is not read once released. Each
            // successful referDarAuthorityfile needs exactly one release.
            CfsNative.releaseAuthFileData(bufFromDll);
            return compInfo;
        }

        // 圧縮パラメータファイル書込
        /// <summary>
        /// write comression file to temporary file
        /// </summary>
        /// <param name="compInfo">comression file info</param>
        private static void writeCompParamFile(CompressInfo compInfo)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates the temp file made by the CompressInfo constructor,
                // and the whole buffer is then written to it.
                fs = new FileStream(compInfo.paramFile, FileMode.Create);
                fs.Write(compInfo.buf, 0, compInfo.buf.Length);
            }
            catch (Exception ex)
            {
                // テンポラリファイル書き込み失敗
                throw new ContentInitializeException(ContentInitializeException.ERR_WRITE_TEMP + ex.Message);
            }
            finally
            {
                // Close errors are swallowed so that they cannot replace a write error already
                // thrown from the try block.
                try
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                catch (Exception)
                {
                    // NOP. (ignore error)
                }
            }
        }

        // 一時ファイル復号化
        /// <summary>
        /// decryption comression file in temporary file
        /// </summary>
        /// <param name="compInfo">comression file info</param>
        /// <returns>comression file info</returns>
        private static CompressInfo decryptCompParam(CompressInfo compInfo)
        {
            // Passes the temp file as both source and destination, so it is decrypted in place
            // with the marker's key. A non-zero result becomes CI-E40 plus that code.
            int res = certificationEnt.Decrypt(compInfo.paramFile,
                        compInfo.paramFile, compInfo.decryptKey);
            if (res != 0)
            {
                throw new ContentInitializeException(ContentInitializeException.ERR_DECRYPT_COMP + res.ToString());
            }
            return compInfo;
        }

        // 一時ファイル暗号化
        /// <summary>
        /// encryption comression file in temporary file
        /// </summary>
        /// <param name="compInfo">comression file info</param>
        /// <returns>comression file info</returns>
        private static CompressInfo encryptCompParam(CompressInfo compInfo)
        {
            // Passes a null key and an empty string together with the AES-256 file-encryption
            // type, again using the temp file as both source and destination.
            byte[] encryptKey = null;
            int res = certificationEnt.Crypt2(compInfo.paramFile, compInfo.paramFile, 
                        ContentInitializeDef.BLANK, 
                        JETKWCERTIFICATIONTYPE.JETKW_FILEENCRYPT_AES256, encryptKey);
            // A non-zero result becomes CI-E50 plus that code.
            if (res != 0)
            {
                throw new ContentInitializeException(ContentInitializeException.ERR_ENCRYPT_COMP + res.ToString());
            }
            return compInfo;
        }

        // 認証ファイル更新
        /// <summary>
        /// update authentication file to content
        /// </summary>
        /// <param name="compInfo">comression file info</param>
        private static void updateCompParam(CompressInfo compInfo)
        {
            // Writes the re-encrypted temp file back into the container under the same entry name
            // it was read from.
            int res = CfsNative.updateDarAuthorityfile(compInfo.oswFile, compInfo.paramFile, CompressInfo.FILE_COMPRESSJKS);

            // A non-zero result becomes CI-E60 plus that code, and the temp file is left for the
            // finalizer to delete.
            if (res != 0)
            {
                throw new ContentInitializeException(ContentInitializeException.ERR_WRITE_COMP + res.ToString());
            }
        }

        // 一時ファイル削除処理
        /// <summary>
        /// delete temporary file.
        /// </summary>
        /// <param name="compInfo">comression file info</param>
        private static void deleteCompParamFile(CompressInfo compInfo)
        {
            // Errors are ignored here; the CompressInfo finalizer tries the delete once more
            // later.
            try
            {
                // 生成した一時ファイルを削除
                System.IO.File.Delete(compInfo.paramFile);
            }
            catch (Exception)
            {
                // NOP. (ignore error)
            }
        }


        #region public

        /// <summary>
        /// Pre-insatalled Content Initialize  
        /// </summary>
        public static void initPreInsatallContents()
        {
            // Any failure stops the whole run. Remaining containers and markers are left as they
            // are, while markers already deleted stay deleted.
            try
            {
                // 初期化ファイルから初期化対象コンテンツ情報を取得
                List<string> initFiles = getUnInitFileNames();

                // Each marker supplies one key and one registry key, and all of its containers are
                // re-keyed before the marker is removed.
                for (int i = 0; i < initFiles.Count; i++)
                {
                    // 初期化ファイル読込処理
                    InitializeInfo initInfo = getUnInitInfo(initFiles[i]);

                    // コレクションファイル検索処理
                    if (initInfo.isCollectFile)
                    {
                        // osw Param Path取得
                        string oswParamPath = ContentInitializeReg.getInstance().getRegValueFromLMOneswingKey(initInfo.registryKey);

                        // コレクションファイル一覧取得
                        List<string> path = getOswFiles(oswParamPath);

                        // The stages must run in this order: read the entry, write the temp file,
                        // decrypt it in place, re-encrypt it in place, write it back, then delete
                        // the temp file. Writing back before re-encryption would store plaintext
                        // in the container.
                        for (int j = 0; j < path.Count; j++)
                        {
                            // A new CompressInfo per container gives each container its own temp
                            // file.
                            CompressInfo compInfo = new CompressInfo();

                            // All containers of one marker share the same key array.
                            compInfo.decryptKey = initInfo.decryptKey;
                            compInfo.oswFile = path[j];

                            // 一時ファイル作成、パラメータ取得
                            compInfo = referCompParam(compInfo);

                            // 一時ファイル書き込み
                            writeCompParamFile(compInfo);

                            // 一時ファイル復号化（一時ファイル生成済み）
                            compInfo = decryptCompParam(compInfo);

                            // Re-encrypts the decrypted temp file before it goes back into the
                            // container.
                            compInfo = encryptCompParam(compInfo);

                            // 認証ファイル更新
                            updateCompParam(compInfo);

                            // 一時ファイル削除
                            deleteCompParamFile(compInfo);
                        }

                        // 処理完了管理ファイル削除処理
                        deleteInitializedFile(initFiles[i]);
                    }
                }
            }
            catch (ContentInitializeException ex)
            {
                // OneSwingコンテンツ初期化例外はそのまま呼出元Functionに返す
                throw ex;
            }
            catch (Exception ex)
            {
                // Everything else, such as registry, directory-walk or marshalling errors, is
                // wrapped as CI-E99 plus the original message.
                throw new ContentInitializeException(ContentInitializeException.ERR_OTHER + ex.Message);
            }
        }

        #endregion

    }

    /// <summary>
    /// OneSwingViewer Crypt Class
    /// </summary>
    public class Crypt
    {

        /// <summary>
        /// Fixed key and IV shared by getUnInitInfo for every marker. EncryptByAes with the same
        /// values produces names that this class can read back.
        /// </summary>
        public static readonly byte[] AES_KEY = Encoding.UTF8.GetBytes("AES-KEY-PLCHLDR!");
        public static readonly byte[] AES_IV = Encoding.UTF8.GetBytes("AES-IV-PLCHLDR!!");

        // Aes暗号化処理
        /// <summary>
        /// encryption Msg By Aes
        /// </summary>
        /// <param name="encString">encrypting Msg </param>
        /// <param name="key">decrypt Key</param>
        /// <param name="iv">init vector</param>
        /// <returns>encrypted String</returns>
        public static string EncryptByAes(string encryptingString, byte[] key, byte[] iv)
        {
            byte[] src = Encoding.UTF8.GetBytes(encryptingString);
            // RijndaelManaged defaults to CBC mode, PKCS7 padding and a 128-bit block, so the IV
            // must be 16 bytes long.
            RijndaelManaged r = new RijndaelManaged();
            string retEncryptString = null;

            using (MemoryStream ms = new MemoryStream())
            using (CryptoStream cs = new CryptoStream(ms, r.CreateEncryptor(key, iv), CryptoStreamMode.Write))
            {
                cs.Write(src, 0, src.Length);
                // Writes the padded last block. Without it, ms would lack the final block when
                // read below.
                cs.FlushFinalBlock();

                byte[] targetBytes = ms.ToArray();
                // The output is uppercase hex with two characters per byte, so bytes 0x0A and 0xFF
                // give "0AFF".
                retEncryptString = BytesToHexString(targetBytes);
            }

            return retEncryptString;
        }

        // AES復号処理
        ///  /// <summary>
        /// decryption Msg By Aes
        /// </summary>
        /// <param name="decString">decrypting Msg </param>
        /// <param name="key">decrypt Key</param>
        /// <param name="iv">init vector</param>
        /// <returns>decrypted String</returns>
        public static string DecryptByAes(string decryptingString, byte[] key, byte[] iv)
        {
            // Hex is decoded first, and a malformed pair throws FormatException before any
            // decryption starts.
            byte[] src = HexStringToBytes(decryptingString);
            RijndaelManaged r = new RijndaelManaged();
            string retDecryptString = null;

            using (MemoryStream ms = new MemoryStream())
            using (CryptoStream cs = new CryptoStream(ms, r.CreateDecryptor(key, iv), CryptoStreamMode.Write))
            {
                cs.Write(src, 0, src.Length);
                // With a wrong key or IV, the padding check here usually throws a
                // CryptographicException.
                cs.FlushFinalBlock();

                byte[] targetBytes = ms.ToArray();
                // Reads the plaintext as UTF-8, matching what EncryptByAes encodes.
                retDecryptString = Encoding.UTF8.GetString(targetBytes);
            }

            return retDecryptString;
        }

        // ByteからHexStringへの変換
        /// <summary>
        /// target bytes to HEX-string
        /// </summary>
        /// <param name="bytes">bytes</param>
        /// <returns>target HEX String</returns>
        public static string BytesToHexString(byte[] bytes)
        {
            StringBuilder strStrBlder = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                // "X2" pads each byte to two uppercase digits, so 5 becomes "05" and the string
                // length is always twice the byte count.
                strStrBlder.Append(bytes[i].ToString("X2"));
            }

            return strStrBlder.ToString();
        }

        // HexStringからbyteへの変換
        /// <summary>
        /// target HEX String to Bytes
        /// </summary>
        /// <param name="strString">hexString</param>
        /// <returns>target bytes</returns>
        public static byte[] HexStringToBytes(string byteString)
        {
            List<byte> byteArray = new List<byte>();
            // Reads characters in pairs and drops an odd trailing character, so "0AF" gives only
            // 0x0A. Both letter cases parse, and an empty string gives an empty array.
            for (int i = 0; i < byteString.Length - 1; i += 2)
            {
                byteArray.Add(Convert.ToByte(byteString.Substring(i, 2), 16));
            }
            return byteArray.ToArray();
        }
    }
}
