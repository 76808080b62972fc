/*
 * Builds one of two layouts in a single dialog: a per-book list of search methods taken from the
 * dictionary access object, or a version panel. The constructor hides both panels, then calls one
 * layout routine and shows its panel. Each routine moves the designer's controls, stacking them
 * top-down in steps of the spacing unit s, and then sizes the OK button and the form from the
 * panel. Clicking the panel, its children or the form, or pressing OK, ends the dialog with OK.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Deployment.Application;
using System.Reflection;

using OneSwingViewer.Properties;
using System.Threading;

namespace OneSwingViewer
{
    public partial class InfoForm : Form
    {
        private const string VERSION_INFO = "Version: ";

        public enum Mode
        {
            DIC_INFO,
            APP_INFO
        };

        private JETKW_NAME_SPACE.CDicAccess cda;
        /// <summary>
        /// Spacing unit in pixels. Every gap and margin in both layouts is a multiple of it.
        /// </summary>
        int s = 4;

        public InfoForm(JETKW_NAME_SPACE.CDicAccess mCda, Mode mode)
        {
            InitializeComponent();
            this.cda = mCda;
            this.panel1.Visible = false;
            this.panel2.Visible = false;
            // A mode outside the two cases leaves both panels hidden.
            switch (mode)
            {
                case Mode.APP_INFO:
                    this.InitVersionInfoForm();
                    this.panel1.Visible = true;
                    break;
                case Mode.DIC_INFO:
                    this.InitDicInfoForm();
                    this.panel2.Visible = true;
                    break;
            }
        }

        // 辞書情報レイアウト
        private void InitDicInfoForm()
        {
            bool isEngFlg = Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en");

            if (isEngFlg)
            {
                this.Text = "Book Infomation";
            }
            else
            {
                this.Text = "書籍情報";
            }

            // Panel
            this.panel2.Top = s * 2;
            this.panel2.Left = s * 2;
            
            if (isEngFlg)
            {
                this.lblDicInfo.Text = "Offered search strategy\r\n\r\n";
            }
            else
            {
                this.lblDicInfo.Text = "提供する検索方法\r\n\r\n";
            }

            // Title
            this.lblDicInfo.Top = s * 2;
            this.lblDicInfo.Left = s * 2;

            // Contents
            StringBuilder sb = new StringBuilder();
            // Each book gets its name, then two methods that are always listed, then up to three
            // more chosen by nonzero catalog flags, then a blank line. Message text is looked up
            // by key.
            for (int i = 0; i < cda.ContentsList.Count; i++)
            {
                // 書籍名
                sb.Append(cda.ContentsList[i].getBookname()).Append("\r\n");

                // 提供する検索方法
                // 見出し語検索
                sb.Append(" ");
                sb.Append(MsgControl.getInstance().Get("HEAD_WORD_SEARCH"));
                sb.Append("\r\n");
                // 全文検索
                sb.Append(" ");
                sb.Append(MsgControl.getInstance().Get("FULL_TEXT_SEARCH"));
                sb.Append("\r\n");

                // カタログ情報を取得
                JetKWLib.JETKWCatalogInfo jci = new JetKWLib.JETKWCatalogInfo();
                // Fills jci by reference with the catalog flags for book i.
                cda.GetCatalogInfo(i, ref jci);

                // 複合検索
                if (jci.mFukugouKensakuAri != 0)
                {
                    sb.Append(" ");
                    sb.Append(MsgControl.getInstance().Get("DETAIL_SEARCH"));
                    sb.Append("\r\n");
                }
                // 辞書色指示
                if (jci.mPopupMenuAri != 0)
                {
                    sb.Append(" ");
                    sb.Append(MsgControl.getInstance().Get("COLOR_MENU"));
                    sb.Append("\r\n");
                }
                // もくじ検索
                if (jci.mMenuAri != 0)
                {
                    sb.Append(" ");
                    sb.Append(MsgControl.getInstance().Get("INDEX_SEARCH"));
                    sb.Append("\r\n");
                }

                // 空行
                sb.Append("\r\n");
            }

            // lblDicInfo auto-sizes, and panel2 scrolls, so a long list scrolls inside the panel's
            // fixed height.
            this.lblDicInfo.Text = sb.ToString();

            // Panel
            this.panel2.Width = 250;

            // OkButton
            this.btnOk.Top = this.panel2.Top + this.panel2.Height + s;
            // panel2 keeps its designer height of 275, so Top = 8+275+4 = 287 and Left = 8+250-75
            // = 183, right-aligning the button with the panel.
            this.btnOk.Left = this.panel2.Left + this.panel2.Width - this.btnOk.Width;
            
            // This
            this.Width = this.panel2.Width + s * 5;
            // Gives 270 wide and 287+25+32 = 344 high. The extra multiples of s leave room for the
            // window frame and title bar.
            this.Height = this.btnOk.Top + this.btnOk.Height + s * 8;

            this.AddEventsToControl(this.panel2);
        }

        // バージョン情報レイアウト
        private void InitVersionInfoForm()
        {
            // The width must be set before SetImageSize and before any centering, because every
            // Left below is (panel width - control width) / 2.
            this.panel1.Width = 300;

            // set image size
            this.SetImageSize();

            // Panel
            this.panel1.Top = s;
            this.panel1.Left = s;

            // 1Swing
            this.pctOneSwing.Top = s * 3;
            // With the designer's 91-pixel logo this gives (300-91)/2 = 104.
            this.pctOneSwing.Left = (this.panel1.Width - this.pctOneSwing.Width) / 2;
            
            // AutoSize must be on before Width is read, so the centering uses the text's real
            // width.
            this.lblAppName.AutoSize = true;
            this.lblAppName.Top = this.pctOneSwing.Top + this.pctOneSwing.Height + s * 2;
            this.lblAppName.Left = (this.panel1.Width - this.lblAppName.Width) / 2;
            
            this.lblAppVer.Text = VERSION_INFO + GetVersion();
            this.lblAppVer.AutoSize = true;
            this.lblAppVer.Top = this.lblAppName.Top + this.lblAppName.Height + s;
            this.lblAppVer.Left = (this.panel1.Width - this.lblAppVer.Width) / 2;

            // Company
            this.lblTelsalix.AutoSize = true;
            this.lblTelsalix.Top = this.lblAppVer.Top + this.lblAppVer.Height + s * 4;
            this.lblTelsalix.Left = (this.panel1.Width - this.lblTelsalix.Width) / 2;
            
            this.pctTelsalix.Top = this.lblTelsalix.Top + this.lblTelsalix.Height + s;
            this.pctTelsalix.Left = (this.panel1.Width - this.pctTelsalix.Width) / 2;
            
            // INSIP
            this.lblEnginName.Width = this.panel1.Width - s * 2;
            // Twice the name label's height lets the engine text wrap onto two lines within 300-8
            // = 292 pixels.
            this.lblEnginName.Height = this.lblAppName.Height * 2;
            this.lblEnginName.Top = this.pctTelsalix.Top + this.pctTelsalix.Height + s * 6;
            this.lblEnginName.Left = (this.panel1.Width - this.lblEnginName.Width) / 2;
            
            string ver = this.cda.GetVersionInfo();
            if (!string.IsNullOrEmpty(ver))
            {
                this.lblEnginVer.Text = VERSION_INFO + ver;
                this.lblEnginVer.AutoSize = true;
                this.lblEnginVer.Visible = true;
            }
            else
            {
                // With no version text the label gets zero height. The next picture then sits two
                // s-gaps below the engine name, with no empty line between them.
                this.lblEnginVer.Text = "";
                this.lblEnginVer.AutoSize = false;
                this.lblEnginVer.Visible = false;
                this.lblEnginVer.Height = 0;
            }
            this.lblEnginVer.Top = this.lblEnginName.Top + this.lblEnginName.Height + s;
            this.lblEnginVer.Left = (this.panel1.Width - this.lblEnginVer.Width) / 2;
            
            this.pctInsp.Top = this.lblEnginVer.Top + this.lblEnginVer.Height + s;
            this.pctInsp.Left = (this.panel1.Width - this.pctInsp.Width) / 2;
            
            // This
            this.panel1.Height = this.pctInsp.Top + this.pctInsp.Height + s * 6;

            this.AddEventsToControl(this.panel1);


            this.btnOk.Top = this.panel1.Top + this.panel1.Height + s;
            // 4+300-75 = 229, which right-aligns the button with the panel. The form is then
            // 300+12 wide.
            this.btnOk.Left = this.panel1.Left + this.panel1.Width - this.btnOk.Width;

            this.Width = this.panel1.Width + s * 3;
            this.Height = this.btnOk.Top + this.btnOk.Height + s * 8;
        }

        /// <summary>
        /// バージョン情報を取得する
        /// </summary>
        private string GetVersion()
        {
            string version = "";
            System.Version ver = null;
            try
            {
                ver = GetDeploymentVersion();
            }
            catch (TypeLoadException)
            {
                // Mono's System.Deployment holds no ClickOnce types: the program isn't network deployed.
            }
            if (ver != null)
            {
                // Builds the text from all four components of the deployment version.
                version = ver.Major.ToString() + "." + ver.Minor.ToString() + "." + ver.Build.ToString() + "." + ver.Revision.ToString();
            }
            else
            {
                // Used when the deployment version is null, whether because the program is not
                // network deployed or because the type failed to load.
                version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }

            return version;
        }

        /// <summary>
        /// The ClickOnce version, or null when not network deployed. ClickOnce is named only here: where
        /// its types are missing, this method can't be compiled and its caller goes on without it.
        /// </summary>
        private static System.Version GetDeploymentVersion()
        {
            return System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed
                ? System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion : null;
        }

        /// <summary>
        /// Only the panel and its direct children are wired, so a click on anything inside the
        /// shown panel closes the dialog.
        /// </summary>
        private void AddEventsToControl(Panel panel)
        {
            foreach (Control ctl in panel.Controls)
            {
                ctl.Click += new EventHandler(this.ctl_Click);
            }

            panel.Click += new EventHandler(this.ctl_Click);
        }

        /// <summary>
        /// Zoom keeps the aspect ratio while the box is halved. The designer's 265×64 becomes
        /// 132×32 under integer division.
        /// </summary>
        private void SetImageSize()
        {
            int imgw;
            int imgh;

            // INSIPの画像サイズ
            this.pctInsp.SizeMode = PictureBoxSizeMode.Zoom;
            this.pctInsp.Width = this.pctInsp.Image.Width / 2;
            this.pctInsp.Height = this.pctInsp.Image.Height / 2;

            // ロゴ画像のサイズ
            imgw = this.pctTelsalix.Image.Width;
            imgh = this.pctTelsalix.Image.Height;
            
        }


        // フォームクリック
        private void ctl_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult to a value other than None closes it.
            this.DialogResult = DialogResult.OK;
        }

        // OKボタンクリック
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        // フォームクリック
        private void InfoForm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form even when the button has
        /// focus.
        /// </summary>
        private void InfoForm_KeyDown( object sender, KeyEventArgs e )
        {
            switch ( e.KeyCode ){
                case Keys.Return :
                case Keys.Escape :
                    // Unlike the click handlers, this sets no result. A modal form closed this way
                    // reports Cancel.
                    this.Close();
                    break;
            }
        }
    }
}
