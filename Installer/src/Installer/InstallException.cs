/*
 * Two exception types keep a numeric code in mCode and build their message as code, colon and
 * localized text; code 8001 looks up MSG_8001, which MsgControl resolves to MSG_8001_JP or
 * MSG_8001_EN.
 */
using System;

namespace Installer
{
    //インストール時の共通ユーザエラー
    class InstallException : System.ApplicationException
    {
        public int mCode;
        public InstallException(int msgCode)
            : base(msgCode.ToString() + ": " + MsgControl.getInstance().Get("MSG_" + msgCode))
        {
            this.mCode = msgCode;
        }
    }

    //インストール時の共通致命的エラー
    class FatalInstallException : System.ApplicationException
    {
        public int mCode;
        public FatalInstallException(int msgCode)
            : base(msgCode.ToString() + ": " + MsgControl.getInstance().Get("MSG_" + msgCode))
        {
            this.mCode = msgCode;
        }
    }
}
