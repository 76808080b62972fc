/*
 * Wraps a search and document-expansion engine behind CJetKWInfo, which holds the engine object, a
 * dictionary handle and a find handle, and turns each engine call into an int error code read back
 * through GetLastError. SelectContent must run first, because it sets the dictionary handle that
 * every later call passes on. A search then goes SetKFType or SetContentNo, FindStart, Find and
 * FindEnd. Progress comes back through FindCallback, which updates shared status fields and raises
 * the Finding and FindComplete events. The remaining types are two exceptions that carry an
 * integer code and two plain holders for title and content records.
 */
namespace JETKW_NAME_SPACE
{
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using SHDocVw;
using JetKWLib;
using ci;
using System.Diagnostics;

/// <summary>
/// Carries an integer error code next to the message, and the code can be changed after
/// construction through ErrCode.
/// </summary>
public class OneswingException : Exception
{
    int errCode;

    public OneswingException(string message, int code) : base(message)
    {
        errCode = code;
    }

    public int ErrCode { set { errCode = value; } get { return errCode; } }

}

/// <summary>
/// Same shape as OneswingException, but as a separate type it can be caught apart from it.
/// </summary>
public class BadContentException : Exception
{
    int errCode;

    public BadContentException(string message, int code) : base(message)
    {
        errCode = code;
    }

    public int ErrCode { set { errCode = value; } get { return errCode; } }

}


/// <summary>
/// Holds one title entry: content number, title text, file id and anchor. The fields stay at 0 and
/// null until clear() runs.
/// </summary>
public class CTitle
{
    int mContentNo;
    String mTitle;
    String mFileID;
    String mAnchor;

    public void setContentNo(int aNo)
    {
        mContentNo = aNo;
    }

    public void setTitle(String aTitle)
    {
        mTitle = aTitle;
    }

    public void setFileID(String aFileID)
    {
        mFileID = aFileID;
    }

    public void setAnchor(String aAnchor)
    {
        mAnchor = aAnchor;
    }

    public int getContentNo()
    {
        return mContentNo;
    }

    public String getTitle()
    {
        return mTitle;
    }

    public String getFileID()
    {
        return mFileID;
    }

    public String getAnchor()
    {
        return mAnchor;
    }

    /// <summary>
    /// Sets -1 for "no content" and leaves the strings empty rather than null.
    /// </summary>
    public void clear()
    {
        mContentNo = -1;
        mTitle = "";
        mFileID = "";
        mAnchor = "";
    }
}
/// <summary>
/// Plain record of one book. Enabled is the setter and isEnabled the getter for the same flag.
/// </summary>
public class CContent
{
    String mBookname;
    String mPath;
    String mOswFileName;
    int mBookType;
    bool mEnabled;

    public void setBookname(String aBookname)
    {
        mBookname = aBookname;
    }
    public void setPath(String aPath)
    {
        mPath = aPath;
    }
    public void setOswFileName(String aOswFileName)
    {
        mOswFileName = aOswFileName;
    }
    public void setBookType(int aBookType)
    {
        mBookType = aBookType;
    }
    public void Enabled(bool aEnable)
    {
        mEnabled = aEnable;
    }

    public String getBookname()
    {
        return mBookname;
    }
    public String getPath()
    {
        return mPath;
    }
    public String getOswFileName()
    {
        return mOswFileName;
    }
    public int getBookType()
    {
        return mBookType;
    }
    public bool isEnabled()
    {
        return mEnabled;
    }
}

/// <summary>
/// Events take no arguments, so handlers read ProgressRate and ThreadStatus from the CJetKWInfo
/// that raised them.
/// </summary>
public delegate void FindEventHandler();

/// <summary>
/// END comes first: a dictionary that has not searched yet counts as ended, so its first Find issues FindStart.
/// </summary>
public enum SEARCHSTATUS { END, START, FINDING, INTERRUPT }

/// <summary>
/// Find sets FINDING, CancelFind sets CANCEL, and FindCallback sets FINDCOMPLETE or
/// FINDCOMPLETEMAX; IDOL is never assigned in this class.
/// </summary>
public enum THREADSTATUS { IDOL, FINDING, FINDCOMPLETE, FINDCOMPLETEMAX, CANCEL }

/// <summary>
/// Receives engine search events through _IJetKWEntEvents and keeps the handles and status that the
/// wrapper methods share.
/// </summary>
public class CJetKWInfo : _IJetKWEntEvents
{
    JetKWEnt mJetKWEnt = new JetKWEntClass();
    KF mKF = KF.KF_HTML4;
    /// <summary>
    /// Starting at -1 makes the first SetKFType call with any index of 0 or more count as a change
    /// and reach the engine.
    /// </summary>
    int mFukugoIndexNo = -1;
    ulong mDicHndl;
    /// <summary>
    /// Zero means no open search; FindEnd relies on this.
    /// </summary>
    ulong mFindHndl;
    String mContentRoot = "";
    String mDeployContentRoot = "";
    int mContentNo = -1;
    private SEARCHSTATUS findStatus;
    private int progressRate;
    /// <summary>
    /// Starts as FINDCOMPLETE, so a new instance reads as not searching.
    /// </summary>
    THREADSTATUS threadStatus = THREADSTATUS.FINDCOMPLETE;

    /// <summary>
    /// Both events are raised without a null check, so a handler must be attached before searching;
    /// otherwise FindCallback's catch shows a message box.
    /// </summary>
    public event FindEventHandler FindComplete;
    public event FindEventHandler Finding;

    public JetKWEnt JetKWEnt { get { return mJetKWEnt; } set { mJetKWEnt = value; } }
    public KF KF { get { return mKF; } set { mKF = value; } }
    public int FukugoIndexNo { get { return mFukugoIndexNo; } set { mFukugoIndexNo = value; } }
    public ulong DicHndl { get { return mDicHndl; } set { mDicHndl = value; } }
    public ulong FindHndl { get { return mFindHndl; } set { mFindHndl = value; } }
    public SEARCHSTATUS FindStatus { get { return findStatus; } set { findStatus = value; } }
    public String ContentRoot { get { return mContentRoot; } set { mContentRoot = value; } }
    public String DeployContentRoot { get { return mDeployContentRoot; } set { mDeployContentRoot = value; } }
    public int ContentNo { get { return mContentNo; } set { mContentNo = value; } }
    public int ProgressRate { get { return progressRate; } set { progressRate = value; } }
    public THREADSTATUS ThreadStatus { get { return threadStatus; } set { threadStatus = value; } }

    /// <summary>
    /// 認証キー設定
    /// </summary>
    /// <param name="aType">認証キー取得先を設定</param>
    /// <param name="aKey">認証キー</param>
    public int SetCertificationKey(JETKWCERTIFICATIONTYPE aType, String aKey)
    {
        return (int)mJetKWEnt.SetCertificationKey(aType, aKey);
    }
    /// <summary>
    /// Replaces the dictionary handle, then reads the error for that new handle.
    /// </summary>
    public int SelectContent(String path)
    {
        mDicHndl = mJetKWEnt.SelectContent(path);
        return (int)mJetKWEnt.GetLastError(mDicHndl);
    }
    public String GetErrorMessage(JETKWRET ret)
    {
        return mJetKWEnt.GetErrorMessage(ret);
    }
    public void SetContentNo(int contentNo)
    {
        mContentNo = contentNo;
        mJetKWEnt.SetContentNo(mDicHndl, contentNo);
    }
    /// <summary>
    /// Reaches the engine only when the kind or index changes, and closes any open search first.
    /// Example: with KF_HTML4 and -1 stored, calling (KF_HTML4, 2) ends the search, stores both and
    /// forwards them; repeating the same call returns success without an engine call.
    /// </summary>
    public int SetKFType(KF kf, int fukugoIndexNo)
    {
        int ret = (int)JETKWRET.JETKW_ERROR_SUCCESS;
        if (mKF != kf ||
            mFukugoIndexNo != fukugoIndexNo)
        {
            FindEnd();
            mKF = kf;
            mFukugoIndexNo = fukugoIndexNo;
            mJetKWEnt.SetKFType(mDicHndl, kf, fukugoIndexNo);
            ret = (int)mJetKWEnt.GetLastError(mDicHndl);
        }
        return ret;
    }
    /// <summary>
    /// Marks the status START even if the engine reported an error, so callers must check the
    /// return value.
    /// </summary>
    public int FindStart(EFindType ft, CJetKWFindParameter param)
    {
        mFindHndl = mJetKWEnt.FindStart(mDicHndl, ft, param);
        int ret = (int)mJetKWEnt.GetLastError(mDicHndl);
        findStatus = SEARCHSTATUS.START;
        return ret;
    }
    /// <summary>
    /// Fills MEMORYSTATUSEX through the win32 helper and returns the available physical memory in
    /// bytes.
    /// </summary>
    public ulong GetFreeMem()
    {
        win32.MEMORYSTATUSEX stat;
        stat = new win32.MEMORYSTATUSEX();
        win32.GlobalMemoryStatusEx(stat);
        return stat.ullAvailPhys;
    }
    /// <summary>
    /// Runs 10 × 10 × 10 iterations that add 10 parameter entries and then call Reset, and samples
    /// free memory after a garbage collection on each outer pass. No search is run.
    /// </summary>
    private void LeakCheck1()
    {
        JetKWLib.CJetKWFindParameter findParam = new JetKWLib.CJetKWFindParameter();
        JetKWLib.TJetKWFindParameter FindParams = new JetKWLib.TJetKWFindParameter();
        JetKWLib.TJetKWFindParameter wFindParams = new JetKWLib.TJetKWFindParameter();
        JetKWLib.TJetKWFindParameter sFindParams = new JetKWLib.TJetKWFindParameter();
        JetKWLib.TJetKWFindParameter rJetKWFindParams = new JetKWLib.TJetKWFindParameter();

        String str = "abc";
        String attr = "①";
        JetKWLib.EMatchType match = JetKWLib.EMatchType.BEGIN;

        // ガベージコレクション起動
        System.GC.Collect();
        GetFreeMem();

        for (int i = 0; i < 10; i++)
        {
            for (int i1 = 0; i1 < 10; i1++)
            {
                for (int i2 = 0; i2 < 10; i2++)
                {
                    // Builds words such as "abc3-7-9" from the three loop counters.
                    FindParams.SearchWord = str + i.ToString() + "-" + i1.ToString() + "-" + i2.ToString();
                    FindParams.Attribute = attr;
                    FindParams.EMatchType = match;
                    findParam.Add(FindParams);
                    findParam.At(i2);
                }
                findParam.Reset();
            }
            // ガベージコレクション起動
            System.GC.Collect();
            GetFreeMem();
        }
    }
    /// <summary>
    /// Sets both statuses before calling the engine, so callbacks fired during the search see
    /// FINDING. Only the engine Find is timed; the collections and LeakCheck1 before it are not.
    /// mMax and ThreadCount are passed through, and the engine fills titles.
    /// </summary>
    public int Find(int mMax, int ThreadCount, _CJetKWTitles titles)
    {
        findStatus = SEARCHSTATUS.FINDING;
        threadStatus = THREADSTATUS.FINDING;
        // ガベージコレクション起動
        System.GC.Collect();
        GetFreeMem();

        // ループリーク確認用
        LeakCheck1();

        // ガベージコレクション起動
        System.GC.Collect();
        GetFreeMem();

        Stopwatch stopWatch = new Stopwatch();
        stopWatch.Start();

        int ret = (int)mJetKWEnt.Find(mFindHndl, mMax, ThreadCount, titles);
        stopWatch.Stop();
        // Ticks divided by ticks per second gives seconds; for example, 5,000,000 ticks at
        // 10,000,000 Hz prints 0.5.
        double seconds = (double)stopWatch.ElapsedTicks / (double)Stopwatch.Frequency;
        Console.WriteLine(seconds);
        return ret;
    }
    /// <summary>
    /// Returns 0 without calling the engine when no search is open. Resetting the handle to 0 makes
    /// a second call a no-op.
    /// </summary>
    public int FindEnd()
    {
        int ret = 0;
        if (mFindHndl == 0)
            return ret;
        ret = (int)mJetKWEnt.FindEnd(mFindHndl);
        mFindHndl = 0;
        findStatus = SEARCHSTATUS.END;
        return ret;
    }
    /// <summary>
    /// Sets the statuses before the engine call and cancels through the dictionary handle rather
    /// than the find handle. A later CANCELLED callback replaces CANCEL with FINDCOMPLETE.
    /// </summary>
    public int CancelFind()
    {
        findStatus = SEARCHSTATUS.INTERRUPT;
        threadStatus = THREADSTATUS.CANCEL;
        mJetKWEnt.CancelFind(mDicHndl);
        int ret = (int)mJetKWEnt.GetLastError(mDicHndl);
        return ret;
    }
    public String GetVersionInfo()
    {
        return mJetKWEnt.GetVersionInfo();
    }
    /// <summary>
    /// The engine always gets 1 in the position after the emphasis tags, whatever bPart holds.
    /// lastExpansionTitle passes by reference to the engine, and the call is timed and printed like
    /// Find.
    /// </summary>
    public int Expansion(String cmpfile, String anchor, String cfu, String emphasisTagStart, String emphasisTagEnd, int bPart, ref String lastExpansionTitle, ref String html)
    {
        Stopwatch stopWatch = new Stopwatch();
        stopWatch.Start();
        html = mJetKWEnt.Expansion(mDicHndl, cmpfile, anchor, cfu, emphasisTagStart, emphasisTagEnd, 1, ref lastExpansionTitle);
        stopWatch.Stop();
        double seconds = (double)stopWatch.ElapsedTicks / (double)Stopwatch.Frequency;
        Console.WriteLine(seconds);

        return (int)mJetKWEnt.GetLastError(mDicHndl);
    }

    /// <summary>
    /// The engine's out values land directly in the caller's ref variables.
    /// </summary>
    public int GetItem(JETKWGETITEM aGetItem, String aFileID, String aAnchor, ref String refFileId, ref String refAnchor)
    {
        mJetKWEnt.GetItem(mDicHndl, aGetItem, aFileID, aAnchor, out refFileId, out refAnchor);

        return (int)mJetKWEnt.GetLastError(mDicHndl);
    }

    public int ExpansionSimple(String aSubDir, String aFile, ref String html)
    {
        html = mJetKWEnt.ExpansionSimple(mDicHndl, aSubDir, aFile);

        return (int)mJetKWEnt.GetLastError(mDicHndl);
    }

    public int GetLastError()
    {
        return (int)mJetKWEnt.GetLastError(mDicHndl);
    }

    /// <summary>
    /// EPGZ解凍して、aDstFileに書き込みます。
    /// </summary>
    /// <param name="aSrcFile">対象ファイル</param>
    /// <param name="aDstFile">保存先ファイル</param>
    /// <returns>エラーコード</returns>
    public int ExtractToFile(String aSrcFile, String aDstFile)
    {
        mJetKWEnt.ExtractToFile(mDicHndl, aSrcFile, aDstFile);

        return (int)mJetKWEnt.GetLastError(mDicHndl);
    }
    public int ExtractToString(String aSrcFile, ref String aResult)
    {
        aResult = mJetKWEnt.ExtractToString(mDicHndl, aSrcFile);

        return (int)mJetKWEnt.GetLastError(mDicHndl);
    }

    /// <summary>
    /// Returns no error code; call GetLastError afterwards to check.
    /// </summary>
    public void GetCatalogInfo(ref JETKWCatalogInfo catalog)
    {
        mJetKWEnt.GetCatalogInfo(mDicHndl, ref catalog);
    }

    /// <summary>
    /// Stores the progress rate before dispatching, so Finding handlers read the current value. Any
    /// exception is caught and shown in a message box, so none reaches the engine.
    /// </summary>
    public void FindCallback(
        ulong aHandle,
        JETKWEFindingStatus aStatus,
        int aProgressRate,
        int aItemCount,
        ref int aCancel)
    {
        try
        {
            progressRate = aProgressRate;
            switch (aStatus)
            {
                case JETKWEFindingStatus.FINDING:
                    Finding();  // プログレスバー表示
                    break;
                // Kept apart from FINDCOMPLETE so handlers can tell the two apart through
                // ThreadStatus.
                case JETKWEFindingStatus.FINDCOMPLETEMAX:
                    threadStatus = THREADSTATUS.FINDCOMPLETEMAX;
                    FindComplete();
                    break;
                case JETKWEFindingStatus.FINDCOMPLETE:
                // A cancelled search is reported like a completed one.
                case JETKWEFindingStatus.CANCELLED:
                    threadStatus = THREADSTATUS.FINDCOMPLETE;
                    FindComplete(); // ボタンの状態を復元します
                    break;

                // These statuses only update progressRate and raise no event.
                case JETKWEFindingStatus.END:
                case JETKWEFindingStatus.ERROR:
                    break;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
        }
    }
}
}
