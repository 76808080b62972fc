/*
 * Installs content files from a setup medium into a chosen folder, then authenticates each
 * installed content file through a certification library, with or without a server round trip.
 * Init reads the registered folder list from the registry and locates the source folder two levels
 * above the executable. It then builds index-aligned source and target path arrays and their total
 * size. The caller may then set InstallFolder, which rewrites the target paths, and call CheckKey,
 * CheckInstallFolder and CreateInstallFolder. CopyAndAuth registers the folder, copies the files
 * and authenticates the copied .osw files, recording copies and the registry value so DoRollback
 * can undo them. A worker thread is stopped by setting ThreadStop, which the long loops poll
 * between steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.Net;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Management;
using CertificationLib;
using System.Threading;
using System.Security.Cryptography;

namespace Installer
{
    /// <summary>
    /// Holds the state of one installation run. Init must run first because the objects and file
    /// arrays it creates are read by IsDevelope, IsFree, ReqParameter and CopyAndAuth.
    /// </summary>
    class install
    {
        public bool IsAddReg { get { return mIsAddReg; } set { mIsAddReg = value; } }
        public BookInfo bookInfo { get { return mBookInfo; } set { mBookInfo = value; } }
        public FontsInfo fontsInfo { get { return mFontsInfo; } set { mFontsInfo = value; } }
        public Hashtable ReqParameter
        {
            // The same Hashtable is reused on every read. The fixed fields below are rewritten
            // each time, while extra entries placed through the setter stay.
            get
            {
                if (reqHash == null)
                {
                    reqHash = new Hashtable();
                }

                // LID is the key stored by CheckKey with its '-' separators removed, so
                // "ABCD-EFGH-..." is sent as "ABCDEFGH...".
                reqHash["LID"] = mKey.Replace(CKEY_SEPARATOR.ToString(), "");

                Environment.GetLogicalDrives();
                reqHash["CID"] = mCertifLib.GetCertificationUniqueID("");
                reqHash["CID_DIV"] = "3";
                reqHash["PLATFORM"] = "1";

                // AID is the default install subfolder name. REQ_PID is the book ID, which
                // ServerRequset requires to be non-empty before it reads this property.
                reqHash["AID"] = CONTENTS_DEF_DST_SUBFOLDER;
                reqHash["REQ_PID"] = mBookInfo.mID;
                
                reqHash["REQ_TYPE"] = "1";
                // COMP_HEAD_SIZE is SIZE_CERFIFICATIONDATA sent as text.
                reqHash["COMP_HEAD_SIZE"] = SIZE_CERFIFICATIONDATA.ToString();
                reqHash["CRYPT_LEN"] = "-1";

                return reqHash;
            }
            set { reqHash = value; }
        }
        public String Key { get { return mKey; } set { mKey = value; } }
        public String OneswingFolders { get { return mOneswingFolders; } set { mOneswingFolders = value; } }
        public String SourceFolder { get { return mSourceFolder; } set { mSourceFolder = value; } }
        /// <summary>
        /// A server URL of exactly "developer" turns on develop mode: Init shows a notice and
        /// CopyAndAuth skips server authentication.
        /// </summary>
        public bool IsDevelope { get { return "developer".Equals(mServerInfo.ServerUrl); } }
        public bool IsFree { get { return mBookInfo.mFree; } }   
        public String InstallFolder
        {
            get { return mInstallFolder; }
            // Apart from null, the stored value always ends with FILE_SEPARATOR. Changing it also
            // moves the already computed target paths to the new folder.
            set
            {

                string before = mInstallFolder;
                string after = value?.Replace(Path.DirectorySeparatorChar.ToString(), FILE_SEPARATOR);
                // Both old and new values get a trailing separator, so only whole folder prefixes
                // are swapped: "D:\books" and "D:\books\" are treated alike.
                if ((before != null) && (before.EndsWith(FILE_SEPARATOR) == false))
                {
                    before += FILE_SEPARATOR;
                }
                if ((after != null) && (after.EndsWith(FILE_SEPARATOR) == false))
                {
                    after += FILE_SEPARATOR;
                }
                // Every occurrence of the old folder text in each target path is replaced. With
                // old "C:\Program Files\oneswing\" and new "D:\books\", "C:\Program
                // Files\oneswing\vol\a.osw" becomes "D:\books\vol\a.osw". Init sets the folder
                // before listing files, so these loops only run for later changes, unless the
                // arrays were assigned earlier through their properties.
                if (mTrgOswFiles != null)
                {
                    for (int i = 0; i < mTrgOswFiles.Length; i++)
                    {
                        StringBuilder name = new StringBuilder(mTrgOswFiles[i]);
                        name.Replace(before,after);
                        mTrgOswFiles[i] = name.ToString();
                    }
                }
                if (mTrgCatFiles != null)
                {
                    for (int i = 0; i < mTrgCatFiles.Length; i++)
                    {
                        StringBuilder name = new StringBuilder(mTrgCatFiles[i]);
                        name.Replace(before, after);
                        mTrgCatFiles[i] = name.ToString();
                    }
                }
                mInstallFolder = after;
            }
        }
        public String SetupRootFolder { get { return mSetupRootFolder; } set { mSetupRootFolder = value; } }
        public String ResultCode { get { return mResultCode; } set { mResultCode = value; } }
        public string[] SrcOswFiles { get { return mSrcOswFiles; } set { mSrcOswFiles = value; } }
        public string[] SrcCatFiles { get { return mSrcCatFiles; } set { mSrcCatFiles = value; } }
        public string[] TrgOswFiles { get { return mTrgOswFiles; } set { mTrgOswFiles = value; } }
        public string[] TrgCatFiles { get { return mTrgCatFiles; } set { mTrgCatFiles = value; } }
        public UInt64 TotalSrcFileSize { get { return mTotalSrcFileSize; } set { mTotalSrcFileSize = value; } }
        /// <summary>
        /// Written from another thread to request a stop. CopyAndAuth, CopyFiles, AuthFiles and
        /// AuthFilesForFree check the flag between steps and throw ThreadStopException.
        /// </summary>
        public bool ThreadStop { set { mThreadStop = value; } }

        /// <summary>
        /// Returns true or throws. Any failure reading the registry, including a missing key, is
        /// ignored and leaves the folder list as it was.
        /// </summary>
        public bool Init()
        {
            try
            {
                RegistryKey regKeyOneSwing = Registry.LocalMachine.OpenSubKey(REG_KEY_ONESWING);
                mOneswingFolders = (string)regKeyOneSwing.GetValue(REG_VAL_ONESWINGFOLDER, "");
                // The Ex value, which SetFolderToReg writes, replaces the base value whenever it
                // is non-empty.
                string exFolders = (string)regKeyOneSwing.GetValue(REG_VAL_ONESWINGFOLDER_EX, "");
                if (!String.IsNullOrEmpty(exFolders))
                {
                    mOneswingFolders = exFolders;
                }
                regKeyOneSwing.Close();
            }
            catch
            {
                ;//処理なし
            }
            // Snapshot of the list before this run changes it; DoRollback writes it back.
            mRollbackResitoryOneswingFolder = mOneswingFolders;

            // With no registered folders the default is Program Files plus "\oneswing\". Otherwise
            // the first ';'-separated entry is used: "D:\books;E:\more" gives "D:\books", and the
            // setter appends the trailing separator.
            if (String.IsNullOrEmpty(mOneswingFolders))
            {
                InstallFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + FILE_SEPARATOR + CONTENTS_DEF_DST_SUBFOLDER + FILE_SEPARATOR;
            }
            else
            {
                InstallFolder = mOneswingFolders.Split(FOLDER_SEPARATOR)[0];
            }

            // Two levels up from the executable's folder. For example, StartupPath
            // "E:\disc\setup\bin" gives "E:\disc", so sources are read from "E:\disc\oneswing\".
            mSetupRootFolder = Path.GetDirectoryName(Path.GetDirectoryName(Application.StartupPath));

            mBookInfo = new BookInfo(mSetupRootFolder);
            mServerInfo = new ServerInfo(mSetupRootFolder);

            if (IsDevelope)
            {
                MessageBox.Show(mMc.Get("MSG_00_DEVELOP"), mMc.Get("FORM_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            mSourceFolder = mSetupRootFolder + FILE_SEPARATOR + CONTENTS_SRC_FOLDER;
            if (Directory.Exists(mSourceFolder) == false)
            {
                throw new FatalInstallException(ERR_NOTEXIST_CONTENTS_SOURCE_FOLDER);
            }

            // Must follow the mSourceFolder and InstallFolder assignments because target names are
            // built from both. The size sum needs the arrays this fills.
            ListUpInstallFiles();
            CalcTotalSizeInstallFiles();

            mFontsInfo = new FontsInfo(mSetupRootFolder);

            return true;
        }

        /// <summary>
        /// Checks that the install folder is set and exists. When mIsAddReg is false, nothing is
        /// written.
        /// </summary>
        private bool SetFolderToReg()
        {
            if ((mInstallFolder == null) || (mInstallFolder.Length == 0))
            {
                throw new InstallException(ERR_BAD_INTSTALLFOLDER);
            }
            if (Directory.Exists(mInstallFolder) == false)
            {
                throw new InstallException(ERR_NOTEXIST_INSTALLFOLDER);
            }
            if (mIsAddReg == false)
            {
                return true;
            }
            // The folder is appended only if no entry matches it case-insensitively. For example,
            // list "D:\books\" plus folder "E:\more\" becomes "D:\books\;E:\more\". The whole list
            // is then written to the Ex value.
            bool isRegist = false;
            foreach(string s in mOneswingFolders.Split(FOLDER_SEPARATOR)){
                if (string.Compare(s,mInstallFolder,true) ==0)
                {
                    isRegist=true;
                    break;
                }
            }

            if (!isRegist)
            { 
                if (String.IsNullOrEmpty(mOneswingFolders))
                {
                    mOneswingFolders = mInstallFolder;
                }
                else
                {
                    mOneswingFolders += FOLDER_SEPARATOR + mInstallFolder;
                }
            }

            try
            {
                RegistryKey regKeyOneSwing = Registry.LocalMachine.CreateSubKey(REG_KEY_ONESWING);
                regKeyOneSwing.SetValue(REG_VAL_ONESWINGFOLDER_EX, mOneswingFolders);

                regKeyOneSwing.Close();
            }
            catch
            {
                // Any registry failure here, such as lacking write access to HKEY_LOCAL_MACHINE,
                // is raised as fatal.
                throw new FatalInstallException(ERR_CANT_REGIST_INSTALLFOLDER);
            }
            return true;
        }

        /// <summary>
        /// Copies aSrcFiles[i] to aTrgFiles[i], so both arrays must have the same length and
        /// matching order. Existing target files are overwritten.
        /// </summary>
        private bool CopyFiles(string[] aSrcFiles, string[] aTrgFiles, InstallerFrm frm)
        {
            int count = 0;
            Cursor before = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < aSrcFiles.Length; i++)
            {
                try
                {
                    if (mThreadStop)
                    {
                        throw new ThreadStopException();
                    }
                    try
                    {
                        // Failures creating the folder are ignored. A folder that is still missing
                        // makes the File.Copy below fail instead.
                        string folder =Path.GetDirectoryName(aTrgFiles[i]);
                        Directory.CreateDirectory(folder);
                        // The folder is recorded even when it already existed.
                        mRollbackFolders.Add(folder);
                    }
                    catch
                    {
                        ;
                    }
                    File.Copy(aSrcFiles[i], aTrgFiles[i], true);                    
                    try
                    {
                        // Clears a read-only flag copied from the source, so the installed copy
                        // can be rewritten and removed later. File.Delete in DoRollback refuses
                        // read-only files.
                        FileAttributes trgAttributes = File.GetAttributes(aTrgFiles[i]);
                        if ((trgAttributes & FileAttributes.ReadOnly) != 0)
                        {
                            trgAttributes &= ~FileAttributes.ReadOnly;
                            File.SetAttributes(aTrgFiles[i], trgAttributes);
                        }
                    }
                    catch (Exception)
                    {
                        throw new FatalInstallException(ERR_COPY);
                    }

                    // Recorded only after both the copy and the attribute step succeeded.
                    mRollbackFiles.Add(aTrgFiles[i]);
                }
                catch
                {
                    // Any failure for this file restores the cursor and is reported as ERR_COPY.
                    Cursor.Current = before;
                    throw new FatalInstallException(ERR_COPY);
                }
                count++;
                // Integer progress, for example max 100 after 3 of 7 files gives 300 / 7 = 42.
                frm.progressCopy(frm.getProgressCopyMax() * count / aSrcFiles.Length);
                // This check sits outside the try, so a stop noticed here leaves the method as a
                // ThreadStopException.
                if (mThreadStop)
                {
                    throw new ThreadStopException();
                }
            }
            Cursor.Current = before;
            return true;
        }
        /// <summary>
        /// Deletes each file CopyFiles recorded, ignoring failures one by one. It then restores the
        /// Ex registry value to the list Init read, or deletes the value when that list was empty.
        /// All registry errors are swallowed, so this method does not throw.
        /// </summary>
        public void DoRollback()
        {
            foreach (string file in mRollbackFiles)
            {
                try
                {
                    File.Delete(file);
                }
                catch { }
            }

            try
            {
                if (!String.IsNullOrEmpty(mRollbackResitoryOneswingFolder))
                {
                    RegistryKey regKeyOneSwing = Registry.LocalMachine.CreateSubKey(REG_KEY_ONESWING);
                    regKeyOneSwing.SetValue(REG_VAL_ONESWINGFOLDER_EX, mRollbackResitoryOneswingFolder);
                    regKeyOneSwing.Close();
                }
                else
                {
                    RegistryKey regKeyOneSwing = Registry.LocalMachine.CreateSubKey(REG_KEY_ONESWING);
                    regKeyOneSwing.DeleteValue(REG_VAL_ONESWINGFOLDER_EX);
                    regKeyOneSwing.Close();
                }
            }
            catch
            {
            }
           
        }
        /// <summary>
        /// Decodes pairs of hex digits, for example "0AFF" gives {0x0A, 0xFF}. A trailing unpaired
        /// character is not converted, and a non-hex pair throws FormatException.
        /// </summary>
        private byte[] ConvertHxStrToByteArray(string aStr)//Hx文字を16進数にし、数値配列で返す
        {
            int len = aStr.Length / 2;
            byte[] retValue = new byte[len];
            for (int i = 0; i < len; i++)
            {
                retValue[i] = (byte)int.Parse(aStr.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            return retValue;
        }
        /// <summary>
        /// Posts ReqParameter to aUrl, parses the reply into aResponse, maps RESULTCODE to
        /// exceptions and checks each _DATA entry against its _HASH entry. It returns true or
        /// throws. Network failures surface as WebException, which CopyAndAuth uses to try the next
        /// URL.
        /// </summary>
        private bool ServerRequset(string aUrl, ref Hashtable aResponse)
        {
            Encoding enc = Encoding.UTF8;
            string url = aUrl;
            string reqString = "";
            if ((mBookInfo.mID == null) || mBookInfo.mID.Length == 0)
            {
                throw new FatalInstallException(ERR_BAD_CONPSITION_INSTALLER);
            }

            Hashtable reqInput = ReqParameter;
            foreach (string name in reqInput.Keys)
            {
                // The body is one "NAME=value&" pair per entry, in Hashtable order, ending with
                // '&'.
                reqString += string.Format("{0}={1}&", name, reqInput[name]);
            }
            byte[] reqStr = System.Text.Encoding.UTF8.GetBytes(reqString);

            //リクエスト作成
            HttpWebRequest webRequester = (HttpWebRequest)WebRequest.Create(url);
            webRequester.Method = "POST";
            webRequester.ContentType = "application/x-www-form-urlencoded";
            webRequester.ContentLength = reqStr.Length;

            //HTTPリクエスト送信
            Stream requestStream = webRequester.GetRequestStream();
            requestStream.Write(reqStr, 0, reqStr.Length);
            requestStream.Close();

            //レスポンス処理
            WebResponse webResponse = webRequester.GetResponse();
            Stream responseStream = webResponse.GetResponseStream();
            StreamReader streamReader = new StreamReader(responseStream, enc);
            String resString = streamReader.ReadToEnd();
            streamReader.Close();
            responseStream.Close();

            //レスポンスストリングをパラメータ分割して、ハッシュテーブルに格納
            string[] lines = resString.Split('\n');
            string []keyValue;
            foreach (string line in lines)
            {
                keyValue = line.Split('=');
                aResponse[keyValue[0]] = keyValue[1];
            }

            // An empty result code is a communication error, not fatal.
            if (string.IsNullOrEmpty(aResponse["RESULTCODE"].ToString()))
            {
                throw new InstallException(ERR_COM);
            }

            mResultCode = aResponse["RESULTCODE"].ToString();
            // Codes 0, 1 and 2 continue, codes 3 to 8 each raise their own InstallException, and
            // 99 or any unlisted value is fatal.
            switch (mResultCode)
            {
                case "0":
                case "2":
                case "1":
                    ;//処理続行
                    break;
                case "3":
                    throw new InstallException(ERR_REQ_NG_BAD_CERTID);
                case "4":
                    throw new InstallException(ERR_REQ_NG_BAD_REQUEST);
                case "5":
                    throw new InstallException(ERR_REQ_NG_BAD_LICENCEKEY);
                case "6":
                    throw new InstallException(ERR_REQ_NG_BAD_PID);
                case "7":
                    throw new InstallException(ERR_NG_OVER_IDCHANGE);
                case "8":
                    throw new InstallException(ERR_REQ_NG_UNMATCH_PID);
                case "99":
                default:
                    throw new FatalInstallException(ERR_COM_REQ);
            }


            //応答データのハッシュ判定
            MD5CryptoServiceProvider md5CO = new MD5CryptoServiceProvider();
            foreach (string name in aResponse.Keys)
            {
                if (name.EndsWith("_DATA"))
                {
                    // "_DATA" and "_HASH" have the same length, so this swaps the suffix:
                    // "ABC_DATA" becomes "ABC_HASH".
                    string hashName = name.Substring(0, name.Length - "_HASH".Length) + "_HASH";

                    //ハッシュ値生成(データ)
                    String tmpValue = aResponse["" + name].ToString();
                    byte[] tmpByteArray = ConvertHxStrToByteArray(tmpValue);
                    // The MD5 of the decoded bytes is written as uppercase hex and compared
                    // case-insensitively with the server's hash. A mismatch raises
                    // ERR_BAD_DATA_IN_RESPONSE.
                    byte[] hs = md5CO.ComputeHash(tmpByteArray);
                    StringBuilder sb = new StringBuilder();
                    foreach (byte b in hs)
                    {
                        sb.Append(b.ToString("X2"));
                    }

                    //ハッシュ値比較
                    String tmpValue2 = aResponse["" + hashName].ToString();
                    if (String.Compare(tmpValue2, sb.ToString(), true ) != 0)
                    {
                        throw new InstallException(ERR_BAD_DATA_IN_RESPONSE);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Fetches one response covering all files, then handles each installed .osw file. It reads
        /// the file's ID and finds "&lt;ID&gt;_DATA", then decodes and passes it to Crypt2 with
        /// that ID. Finally it hands the result to CFS.cfs.updateDarAuthorityfile for that file.
        /// </summary>
        private bool AuthFiles(string aUrl , string[] aTrgFiles,InstallerFrm frm)
        {
            int count = 0;
            const int RETRY_COUNT = 3;
            // Allows three attempts. The counter goes 3, 2, 1, 0, and the third failure rethrows
            // the last exception with its type kept, so a WebException reaches CopyAndAuth. Stop
            // requests are rethrown at once without retry.
            int retryCount = RETRY_COUNT;
            Hashtable responsePara =new Hashtable();
            while (true)
            {
                try
                {
                    if (mThreadStop)
                    {
                        throw new ThreadStopException();
                    }
                    ServerRequset(aUrl, ref responsePara);
                }
                catch(ThreadStopException te)
                {
                    throw te;
                }
                catch (Exception e)
                {
                    if (--retryCount == 0)
                    {
                        throw e;
                    }
                    continue;
                }
                break;
            }

            //データをファイルに保存、コンパイルキーを取得し、コンパイル実行
            string tmpFileName = Path.GetTempFileName();
            foreach (string sOswFile in aTrgFiles)
            {
                if (mThreadStop)
                {
                    throw new ThreadStopException();
                }
                int ret = 0;
                string idInOswFile = "";
                ret = mCertifLib.GetID(sOswFile, out idInOswFile);
                if (ret != 0)
                {
                    throw new FatalInstallException(ERR_BAD_CONPSITION_OSWFILE);
                }

                if (mThreadStop)
                {
                    throw new ThreadStopException();
                }

                // Remembers each file's ID so the lookup loop below can find its "<ID>_DATA"
                // entry.
                mIDsInOswFiles[sOswFile] = idInOswFile;
            }


            int existAuthDataNum = 0;
            foreach (string name in responsePara.Keys)
            {
                if (mThreadStop)
                {
                    throw new ThreadStopException();
                }
                if (name.EndsWith("_DATA"))
                {
                    existAuthDataNum++;
                }
            }
            // The number of _DATA entries must equal the number of files. For example, 3 files and
            // 2 entries fails before any file is changed.
            if (existAuthDataNum != aTrgFiles.Length)
            {
                throw new FatalInstallException(ERR_BAD_CONPSITION_INSTALLER_FILES);
            }

            foreach(string sOswFile in aTrgFiles){
                if (mThreadStop)
                {
                    throw new ThreadStopException();
                }
                String dataStr = "";
                String dataName = mIDsInOswFiles[sOswFile].ToString() + "_DATA";
                try
                {
                    // A missing entry yields null, whose ToString throws, which is reported as
                    // ERR_NOTEXIST_DATA_IN_RESPONSE.
                    dataStr = responsePara[dataName].ToString();
                }
                catch
                {
                    throw new FatalInstallException(ERR_NOTEXIST_DATA_IN_RESPONSE);
                }

                if (mThreadStop)
                {
                    throw new ThreadStopException();
                }

                // Inside this try any failure, including the fatal exceptions for non-zero return
                // codes, is raised again as ERR_FILEIOERROR.
                try
                {
                    //認証データをファイルに書込み
                    byte[] tmpDataArray = null;
                    byte[] dataArray = ConvertHxStrToByteArray(dataStr);
                    FileStream fs = new FileStream(tmpFileName, FileMode.Create);
                    fs.Write(dataArray, 0, dataArray.Length);
                    fs.Close();

                    //認証データによって、コンパイルファイルを生成
                    JETKWCERTIFICATIONTYPE type = JETKWCERTIFICATIONTYPE.JKWCT_ONESWING;
                    // Crypt2 reads from and writes to the same temp file.
                    int ret = mCertifLib.Crypt2(tmpFileName, tmpFileName, mIDsInOswFiles[sOswFile].ToString(), type, tmpDataArray);
                    if (ret != 0)
                    {
                        throw new FatalInstallException(ERR_BAD_CONPSITION_OSWFILE);
                    }

                    //作成したコンパイルファイルを書き込む
                    ret = CFS.cfs.updateDarAuthorityfile(sOswFile, tmpFileName, FILE_COMPRESSJKS);
                    if (ret != 0)
                    {
                        throw new FatalInstallException(ERR_BAD_CONPSITION_OSWFILE);
                    }
                    //一時ファイルを削除
                    try
                    {
                        File.Delete(tmpFileName);
                    }
                    catch {; }

                }
                catch
                {
                    throw new FatalInstallException(ERR_FILEIOERROR);
                }

                count++;
                // Same integer progress formula as CopyFiles.
                frm.progressAuth(frm.getProgressAuthMax() * count / aTrgFiles.Length);
            }

            return true;
        }


        //********************************************************
        // 無償版用の認証処理
        //********************************************************
        private bool AuthFilesForFree(string aUrl, string[] aTrgFiles, InstallerFrm frm)
        {
            // Needs no server reply. For each installed .osw file it reads existing data from the
            // file and decrypts it with a key derived from the file's folder. It then runs Crypt2
            // in free mode and writes the result back.
            int count = 0;
            int ret = 0;
            string tmpFileName = Path.GetTempFileName();
            foreach (string sOswFile in aTrgFiles)
            {
                if (mThreadStop)
                {
                    throw new ThreadStopException();
                }
                try
                {
                    //認証データの取得
                    byte[] tmpDataArray = null;
                    // The native buffer is copied byte by byte into a managed array before
                    // releaseAuthFileData frees it, so the array stays valid afterwards.
                    unsafe
                    {
                        byte* tmpData = null;
                        int tmpDataLength = 0;
                        ret = CFS.cfs.referDarAuthorityfile(sOswFile, FILE_COMPRESSJKS, &tmpData, &tmpDataLength);
                        if (ret != 0)
                        {
                            throw new FatalInstallException(ERR_BAD_CONPSITION_OSWFILE);
                        }
                        tmpDataArray = new byte[tmpDataLength];
                        for (int i = 0; i < tmpDataLength; i++)
                        {
                            tmpDataArray[i] = tmpData[i];
                        }
                        CFS.cfs.releaseAuthFileData(tmpData);
                    }
                    
                    //認証データをファイルに書込み
                    FileStream fs = new FileStream(tmpFileName, FileMode.Create);
                    fs.Write(tmpDataArray, 0, tmpDataArray.Length);
                    fs.Close();

                    //AIDStrを算出
                    string AIDStr = CONTENTS_DEF_DST_SUBFOLDER + Path.GetDirectoryName(sOswFile.Substring(mInstallFolder.Length)).Replace(FILE_SEPARATOR, "");
                    AIDStr = AIDStr.Substring(AIDStr.Length - 16);

                    //Key作成
                    byte[] key = new byte[AIDStr.Length];
                    // Each character becomes one byte from its low 8 bits, giving a 16-byte key.
                    for (int i = 0; i < AIDStr.Length; i++)
                    {
                        key[i] = (byte)Convert.ToInt32((char)AIDStr[i]);
                    }

                    //Auth復号
                    byte[] iv = null;
                    ret = mCertifLib.Decrypt(tmpFileName, tmpFileName, key);
                    if (ret != 0)
                    {
                        throw new FatalInstallException(ERR_BAD_CONPSITION_OSWFILE);
                    }

                    //コンパイル実行
                    JETKWCERTIFICATIONTYPE type = JETKWCERTIFICATIONTYPE.JKWCT_FREE;
                    // Free mode passes an empty ID and a null third buffer.
                    ret = mCertifLib.Crypt2(tmpFileName, tmpFileName, "", type, iv);
                    if (ret != 0)
                    {
                        throw new FatalInstallException(ERR_BAD_CONPSITION_OSWFILE);
                    }

                    //作成したコンパイルファイルを書き込む
                    ret = CFS.cfs.updateDarAuthorityfile(sOswFile, tmpFileName, FILE_COMPRESSJKS);
                    if (ret != 0)
                    {
                        throw new FatalInstallException(ERR_BAD_CONPSITION_OSWFILE);
                    }
                    //一時ファイルを削除
                    try
                    {
                        File.Delete(tmpFileName);
                    }
                    catch {; }

                }
                catch
                {
                    // Any failure in this try, including Substring throwing for a name shorter
                    // than 16 characters, is reported as ERR_BAD_CONPSITION_OSWFILE.
                    throw new FatalInstallException(ERR_BAD_CONPSITION_OSWFILE);
                }

                count++;
                frm.progressAuth(frm.getProgressAuthMax() * count / aTrgFiles.Length);
            }

            return true;
        }


        private void ExludeOswFilePlatformUnmatch(ref List<string> aList)
        {
            // Sorting fixes the order of the final arrays. Grouping needs no adjacency because
            // every pair is compared.
            aList.Sort();
            // For two still-listed files in the same folder, each one not ending in ".win.osw_" is
            // blanked. For example, "v\a.mac.osw_" and "v\a.win.osw_" leave only the win file.
            // Blanked entries are skipped in later pairs, and a file alone in its folder is kept.
            for(int i = 0; i < aList.Count - 1;i ++){
                for(int j = i+1; j < aList.Count; j ++){
                    if( ! aList[i].Equals("") && !aList[j].Equals("") && Path.GetDirectoryName(aList[i]).Equals(Path.GetDirectoryName(aList[j]))){
                        if(!aList[i].EndsWith(OSW_EXTENSION_WIN)){
                            aList[i] = "";
                        }
                        if(!aList[j].EndsWith(OSW_EXTENSION_WIN)){
                            aList[j] = "";
                        }
                    }
                }
            }
            // Removing from the end keeps the remaining indexes valid.
            for (int i = aList.Count - 1; i >= 0; i--) {
                if (aList[i].Equals("")){
                    aList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Builds the target for each source at the same index, keeping the source's folder below
        /// mSourceFolder under mInstallFolder. Both folders end with a separator.
        /// </summary>
        private void CreatetTargetFileNameArray(String[] srcFiles, out String[] aTrgFiles)
        {
            aTrgFiles = new string[srcFiles.Length];
            int j = 0;
            foreach (string srcFile in srcFiles)
            {
                string folder = "";
                string fileName = "";
                // ".osw_" files lose two extensions and gain ".osw". For example,
                // "E:\disc\oneswing\vol\abc.win.osw_" gives "abc", and with InstallFolder
                // "D:\books\" the target is "D:\books\vol\abc.osw".
                if (srcFile.EndsWith(OSW_EXTENSION_SRC))
                {
                    folder = Path.GetDirectoryName(srcFile.Substring(mSourceFolder.Length));
                    fileName = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(srcFile));
                    aTrgFiles[j++] = mInstallFolder + folder + FILE_SEPARATOR + fileName + OSW_EXTENSION;
                }
                else if (srcFile.EndsWith(FILE_CATALOGS_))
                {
                    folder = Path.GetDirectoryName(srcFile.Substring(mSourceFolder.Length));
                    aTrgFiles[j++] = mInstallFolder + folder + FILE_SEPARATOR + FILE_CATALOGS;
                }
                else
                {
                    folder = Path.GetDirectoryName(srcFile.Substring(mSourceFolder.Length));
                    // Any other file keeps its relative path unchanged.
                    aTrgFiles[j++] = mInstallFolder + srcFile.Substring(mSourceFolder.Length);
                }
            }

        }
        /// <summary>
        /// Lists every .osw_ file below the source folder, filters them by platform, and lists
        /// every catalogs.jkw_ file at any depth. Each source array gets an index-aligned target
        /// array.
        /// </summary>
        private void  ListUpInstallFiles()
        {
            List<string> files = new List<string>();

            files.AddRange(Directory.GetFiles(mSourceFolder, "*" + OSW_EXTENSION_SRC, SearchOption.AllDirectories));

            ExludeOswFilePlatformUnmatch(ref files);

            mSrcOswFiles = new string[files.Count];
            files.CopyTo(mSrcOswFiles, 0);

            CreatetTargetFileNameArray(mSrcOswFiles, out mTrgOswFiles);

            mSrcCatFiles = Directory.GetFiles(mSourceFolder, FILE_CATALOGS_, SearchOption.AllDirectories);
            CreatetTargetFileNameArray(mSrcCatFiles, out mTrgCatFiles);
        }

        /// <summary>
        /// Sums the byte sizes of all listed sources; CheckInstallFolder compares this with free
        /// disk space.
        /// </summary>
        private void CalcTotalSizeInstallFiles()
        {
            UInt64 total = 0;
            foreach (string srcOswFile in mSrcOswFiles)
            {
                total += (UInt64)new FileInfo(srcOswFile).Length;
            }
            foreach (string srcCatFile in mSrcCatFiles)
            {
                total += (UInt64)new FileInfo(srcCatFile).Length;
            }
            mTotalSrcFileSize = total;
        }

        /// <summary>
        /// Runs in a fixed order: register the folder, copy all files, then authenticate.
        /// Authentication works on the installed copies, so it must follow the copy.
        /// </summary>
        public bool CopyAndAuth(InstallerFrm frm)
        {
            if (mThreadStop)
            {
                throw new ThreadStopException();
            }

            SetFolderToReg();   //レジストリ書き込み
            
            if(mThreadStop){
                throw new ThreadStopException();
            }

            //コピー
            {
                // OSW files come first and catalogs after, in the same order on both sides, which
                // keeps sources and targets aligned.
                string[] aSrcFiles = new string[mSrcOswFiles.Length + mSrcCatFiles.Length];
                mSrcOswFiles.CopyTo(aSrcFiles, 0);
                mSrcCatFiles.CopyTo(aSrcFiles, mSrcOswFiles.Length);

                string[] aTrgFiles =new string[aSrcFiles.Length];
                mTrgOswFiles.CopyTo(aTrgFiles, 0);
                mTrgCatFiles.CopyTo(aTrgFiles, mTrgOswFiles.Length);

                if(mThreadStop){
                    throw new ThreadStopException();
                }
                CopyFiles(aSrcFiles, aTrgFiles, frm);

                if (mThreadStop)
                {
                    throw new ThreadStopException();
                }

                // Server 認証
                if (IsDevelope)
                {
                    // Develop mode only waits a second and fills the progress bar.
                    Thread.Sleep(1000);
                    frm.progressAuth(frm.getProgressAuthMax());
                }
                else
                {
                    // ServerUrl holds ';'-separated URLs. Only a WebException moves on to the next
                    // URL, and when all have failed ERR_COM_SERVER_NOT_REPLY is raised. Since
                    // AuthFiles tries three times per URL, two URLs allow up to six requests.
                    string[] urls = mServerInfo.ServerUrl.Split(';');
                    int comRetryCount = 0;
                    while (true)
                    {
                        try
                        {
                            if (IsFree == false)
                            {
                                AuthFiles(urls[comRetryCount], mTrgOswFiles, frm);
                            }
                            else
                            {
                                AuthFilesForFree(urls[comRetryCount], mTrgOswFiles, frm);
                            }
                        }
                        catch (System.Net.WebException)
                        {
                            if (++comRetryCount == urls.Length)
                            {
                                throw new InstallException(ERR_COM_SERVER_NOT_REPLY);
                            }
                            continue;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks that aFolder exists and that its drive has room. The nesting test uses the
        /// current InstallFolder, not aFolder.
        /// </summary>
        public bool CheckInstallFolder(string aFolder) {

            if (aFolder.EndsWith(FILE_SEPARATOR) == false){
                aFolder += FILE_SEPARATOR;
            }
            if (Directory.Exists(aFolder) == false) {
                throw new InstallException(ERR_NOTEXIST_INSTALLFOLDER);
            }

            if (!String.IsNullOrEmpty(mOneswingFolders))
            {
                // A registered folder that differs from InstallFolder but is its prefix or suffix
                // is rejected. For example, registered "D:\books\" rejects "D:\books\extra\" but
                // allows "D:\books\" itself. These comparisons are case-sensitive.
                foreach(string f in mOneswingFolders.Split(FOLDER_SEPARATOR)){
                    string folder = f;
                    if (folder.EndsWith(FILE_SEPARATOR) == false){
                        folder += FILE_SEPARATOR;
                    }
                    if (!mInstallFolder.Equals(folder))
                    {
                        if ((mInstallFolder.EndsWith(folder)) || (mInstallFolder.StartsWith(folder)))
                        {
                             throw new InstallException(ERR_BAD_DERECTORY_NAME);
                        }
                    }
                }
            }


            //ディスク容量のチェックは正式版でも実施することにする。。。
            {
                UInt64 freeDiskSpace = 0;
                try
                {
                    // Queries WMI Win32_LogicalDisk for the folder's first character as drive
                    // letter, for example "D:\books\" gives Win32_LogicalDisk="D:". Any failure is
                    // reported as ERR_DISK.
                    freeDiskSpace = (UInt64)new ManagementObject("Win32_LogicalDisk=\"" + aFolder[0] + ":\"").Properties["FreeSpace"].Value;
                }
                catch
                {
                    throw new InstallException(ERR_DISK);
                }
                // Requires a 20 % margin: 500,000,000 bytes of sources need at least 600,000,000
                // bytes free.
                if (freeDiskSpace < mTotalSrcFileSize * 1.2)
                {
                    throw new InstallException(ERR_DISKFULL);
                }
            }
            return true;
        }

        /// <summary>
        /// Creating an existing folder succeeds. The folder is recorded for rollback, and any
        /// failure, including a folder still missing afterwards, is fatal.
        /// </summary>
        public bool CreateInstallFolder()
        {
            try
            {
                Directory.CreateDirectory(mInstallFolder);
                mRollbackFolders.Add(mInstallFolder);

                if (Directory.Exists(mInstallFolder) == false)
                {
                    throw new FatalInstallException(ERR_CANT_CREATE_INTASTALFOLDER);
                }
            }
            catch
            {
                throw new FatalInstallException(ERR_CANT_CREATE_INTASTALFOLDER);
            }
            return true;
        }

        public bool CheckViwer()
        {
            return true;
        }

        /// <summary>
        /// For example, "ABCD-EFGH-IJKL-MNOP-QRST-UVWX" is stripped to 24 characters and
        /// checksummed. A wrong length returns false without the checksum.
        /// </summary>
        public bool CheckKey(String aKey)
        {
            string stripedKey = aKey.Replace(CKEY_SEPARATOR.ToString(), "");
            if (stripedKey.Length != KEY_LEN)
            {
                return false;
            }
            KeyChecker.CKeyChecker checker = new KeyChecker.CKeyChecker();
            bool ret = checker.CheckKeySum(stripedKey);
            if (ret)
            {
                // Stores the text as given, separators included; ReqParameter strips them again.
                mKey = aKey;
            }
            return ret;
        }

        //---------------------------------------------------
        //定義類
        //---------------------------------------------------
        public const int RET_NORMAL = 0;
        /// <summary>
        /// Passed to InstallException or FatalInstallException depending on where they are raised.
        /// </summary>
        public const int ERR_NOTEXIST_CONTENTS_SOURCE_FOLDER = 9001;
        public const int ERR_BAD_INTSTALLFOLDER = 9002;
        public const int ERR_NOTEXIST_INSTALLFOLDER = 9003;
        public const int ERR_CANT_REGIST_INSTALLFOLDER = 9004;
        public const int ERR_COPY = 9005;
        public const int ERR_BAD_CONPSITION_INSTALLER = 9006;
        public const int ERR_CANT_INSTALL_MACHINE = 9007;
        public const int ERR_CANT_CREATE_INTASTALFOLDER = 9008;
        public const int ERR_DISK = 9009;
        public const int ERR_DISKFULL = 9010;
        public const int ERR_NOTEXIST_DATA_IN_RESPONSE = 9011;
        public const int ERR_BAD_DATA_IN_RESPONSE = 9012;
        public const int ERR_COM = 9013;
        public const int ERR_NG_OVER_IDCHANGE = 9014;
        public const int ERR_COM_REQ = 9015;
        public const int ERR_FILEIOERROR = 9016;
        public const int ERR_REQ_NG_BAD_CERTID = 9021;
        public const int ERR_REQ_NG_BAD_REQUEST = 9022;
        public const int ERR_REQ_NG_BAD_LICENCEKEY = 9023;
        public const int ERR_REQ_NG_BAD_PID = 9024;
        public const int ERR_REQ_NG_UNMATCH_PID = 9025;
        public const int ERR_BAD_CONPSITION_INSTALLER_FILES = 9017;
        public const int ERR_BAD_CONPSITION_OSWFILE = 9018;
        public const int ERR_BAD_DERECTORY_NAME = 9019;
        public const int ERR_COM_SERVER_NOT_REPLY = 9026;

        /// <summary>
        /// Init reads both values, while SetFolderToReg and DoRollback write only the Ex value.
        /// </summary>
        private const string REG_VAL_ONESWINGFOLDER = "oneswingfolder";
        private const string REG_VAL_ONESWINGFOLDER_EX = "oneswingfolderEx";
        private const string REG_KEY_ONESWING = @"SOFTWARE\Pelvitia\ONESWING";
        /// <summary>
        /// Separates folders in the registered folder list.
        /// </summary>
        private const char FOLDER_SEPARATOR = ';';
        public const string FILE_SEPARATOR = @"\";
        public const string CONTENTS_SRC_FOLDER = "oneswing" + FILE_SEPARATOR;
        public const string DOC_FOLDER = "doc" + FILE_SEPARATOR;

        private const string OSW_EXTENSION = ".osw";
        private const string OSW_EXTENSION_SRC = ".osw_";
        /// <summary>
        /// Suffix that ExludeOswFilePlatformUnmatch keeps when several files share a folder.
        /// </summary>
        private const string OSW_EXTENSION_WIN = ".win.osw_";
        public const char CKEY_SEPARATOR = '-';
        /// <summary>
        /// Length of the key after removing '-' separators.
        /// </summary>
        private const int KEY_LEN = 24;

        /// <summary>
        /// Installed catalog name; the source name carries a trailing '_'.
        /// </summary>
        public const string FILE_CATALOGS = "catalogs.jkw";
        public const string FILE_CATALOGS_ = "catalogs.jkw_";

        public const int COM_RETRY_COUNT = 3;
        public const string CONTENTS_DEF_DST_SUBFOLDER = "oneswing";
        public const string FILE_COMPRESSJKS = "compress.jks";
        /// <summary>
        /// Sent as COMP_HEAD_SIZE in ReqParameter.
        /// </summary>
        private  const int SIZE_CERFIFICATIONDATA = 128;
        const char SERVERINFO_SEPARATOR = ';';

        //コンテンツ情報
        BookInfo mBookInfo;
        FontsInfo mFontsInfo;

        Hashtable reqHash;

        //サーバ情報
        ServerInfo mServerInfo;

        //インストールパラメータ
        private bool mIsAddReg = true;
        private string mKey = "";
        private string mOneswingFolders = "";
        private string mSourceFolder = "";
        private string mInstallFolder = "";
        private string mSetupRootFolder = "";
        private string mResultCode = "";

        //メッセージコントロール
        MsgControl mMc = MsgControl.getInstance();
        //認証ライブラリ
        CertificationEnt mCertifLib = new CertificationEntClass();
        //インストールファイル
        private String[] mSrcOswFiles;
        private String[] mSrcCatFiles;
        private String[] mTrgOswFiles;
        private String[] mTrgCatFiles;
        private UInt64 mTotalSrcFileSize;

        //認証結果記録用
        Hashtable mIDsInOswFiles = new Hashtable();
        

        //ロールバック情報
        private List<String> mRollbackFolders = new List<String>();
        /// <summary>
        /// Files copied in full, which DoRollback deletes.
        /// </summary>
        private List<String> mRollbackFiles = new List<String>();
        /// <summary>
        /// Registered folder list as Init read it, which DoRollback writes back.
        /// </summary>
        private string mRollbackResitoryOneswingFolder = "";

        //その他
        private bool mThreadStop = false;

    }
}
