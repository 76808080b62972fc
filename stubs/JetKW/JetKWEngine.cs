// Stand-in for the native JetKW search engine (a COM server that cannot be had here). JetKWEntClass hands
// each call on to this class.
using System;

namespace JetKWLib
{
    internal class JetKWEngine
    {
        public ulong SelectContent(string aRoot) { throw new NotImplementedException(); }
        public object SetKFType(ulong aContent, KF aKf, int aIndexNo) { throw new NotImplementedException(); }
        public string Expansion(ulong aContent, string aFile, string aAnchor, string aCfu, string aTagStart, string aTagEnd, ref string aTitle) { throw new NotImplementedException(); }
        public JETKWRET GetLastError(ulong aContent) { throw new NotImplementedException(); }
        public string GetErrorMessage(JETKWRET aRet) { throw new NotImplementedException(); }
        public object GetItem(ulong aContent, JETKWGETITEM aDirection, string aFileID, string aAnchor, out string aNextFileID, out string aNextAnchor) { throw new NotImplementedException(); }
        public string GetVersionInfo() { throw new NotImplementedException(); }
        public void ExtractToFile(ulong aContent, string aSrcFile, string aDstFile) { throw new NotImplementedException(); }
        public string ExpansionSimple(ulong aContent, string aSubDir, string aFile) { throw new NotImplementedException(); }
        public string ExtractToString(ulong aContent, string aSrcFile) { throw new NotImplementedException(); }
        public void GetCatalogInfo(ulong aContent, ref JETKWCatalogInfo aInfo) { throw new NotImplementedException(); }
        public object SetCertificationKey(JETKWCERTIFICATIONTYPE aType, string aKey) { throw new NotImplementedException(); }
        public object CancelFind(ulong aContent) { throw new NotImplementedException(); }
        public object GetContentList2(string aRoots, CJetKWContents aContents) { throw new NotImplementedException(); }
        public object SetContentNo(ulong aContent, int aContentNo) { throw new NotImplementedException(); }
        public ulong FindStart(ulong aContent, EFindType aFindType, CJetKWFindParameter aParameters) { throw new NotImplementedException(); }
        public object Find(ulong aFinder, int aMax, _CJetKWTitles aTitles, _IJetKWEntEvents_FindCallbackEventHandler aCallback) { throw new NotImplementedException(); }
        public object FindEnd(ulong aFinder) { throw new NotImplementedException(); }
    }
}
