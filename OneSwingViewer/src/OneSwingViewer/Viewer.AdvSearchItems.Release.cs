/*
 * Adds to the AdvSearchItems class nested in Viewer a method that disposes its label and control
 * collections and takes those items off a parent control. Viewer also declares here a delegate
 * type that takes no parameters and returns nothing.
 */
using System.CodeDom.Compiler;
using System.Web;
using System.Windows.Forms;
using System.Collections.Generic;
using SHDocVw;
using Microsoft.Win32;
using JetKWLib;           // for the JetKwLib COM Callable-Wrapper. 
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
// for INTERNET Eplorer control.
using System.Management;
using System.Diagnostics.CodeAnalysis;

namespace OneSwingViewer
{
    /// <summary>
    /// Viewerのメインクラス.
    /// windows form よりSystem.Windows.Formsから継承
    /// </summary>
    public partial class Viewer : System.Windows.Forms.Form
    {

        #region サブクラス定義
        public partial class AdvSearchItems
        {
            /// <summary>
            /// Each item is disposed only when it is non-null and not already disposed or
            /// disposing, so a second call does not dispose the same item again. Items are removed
            /// from parentCtrl after Dispose, and the labels and ctrls collections still hold the
            /// disposed items afterwards.
            /// </summary>
            private void releaseControl(Control parentCtrl)
            {
                #region コントロールの破棄
                if (labels != null)
                {
                    foreach (Label lbl in labels)
                    {
                        if (lbl != null && !lbl.IsDisposed && !lbl.Disposing)
                        {
                            lbl.Dispose();
                            parentCtrl.Controls.Remove(lbl);
                        }
                    }
                }

                if (ctrls != null)
                {
                    foreach (Control ctrl in ctrls)
                    {
                        if (ctrl != null && !ctrl.IsDisposed && !ctrl.Disposing)
                        {
                            ctrl.Dispose();
                            parentCtrl.Controls.Remove(ctrl);
                        }
                    }
                }
                #endregion
            }
        }
        #endregion サブクラス定義

        #region delegate宣言
        //文字サイズ変更
        private delegate void delegateChangeFontSize();
        #endregion
    }
}
