// Stand-in for the SHDocVw interop (Internet Explorer's shell windows and browser object), with only the members
// the viewer calls. There is no Internet Explorer here, so ShellWindows holds no windows.
using System.Collections;

namespace SHDocVw
{
    public enum OLECMDID { OLECMDID_ZOOM = 19 }

    public enum OLECMDEXECOPT { OLECMDEXECOPT_DONTPROMPTUSER = 2 }

    public interface IWebBrowser2
    {
        object Document { get; }
        string FullName { get; }
        void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);
    }

    public interface WebBrowser : IWebBrowser2
    {
    }

    /// <summary>The open Internet Explorer windows: none on this machine.</summary>
    public class ShellWindows : IEnumerable
    {
        private readonly ArrayList windows = new ArrayList();

        public int Count { get { return windows.Count; } }

        public IEnumerator GetEnumerator()
        {
            return windows.GetEnumerator();
        }
    }
}
