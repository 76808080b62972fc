/*
 * Runs a seven-step installer wizard on one form. mPanelNo holds the current step.
 * CreateScreenInfo hides every panel and calls the Set method for that step, which lays out and
 * fills its panel; the title panel panel0 sits above every step except the first and last.
 * button2_Click checks the current step before moving on, and button1_Click steps back; both skip
 * the license-key step when mInstall reports IsDevelope or IsFree. On the confirm step, Next
 * starts a worker thread running CopyAndAuth, which reports through progressCopy and progressAuth
 * and finishes in doCopyAuthEnd on the UI thread. Form1_FormClosing uses frmUnloadFlg to decide
 * whether to ask first and rollBackFlg to decide whether to roll back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
    public partial class InstallerFrm : Form
    {
        /// <summary>
        /// Step numbers of the wizard. Navigation moves by adding or subtracting 1, so these values
        /// must stay consecutive and in display order.
        /// </summary>
        private const int FORM_01_BEGIN = 1;
        private const int FORM_02_COPYRIGHT = 2;
        private const int FORM_03_LICENSE = 3;
        private const int FORM_04_FOLDER = 4;
        private const int FORM_05_CONFIRM = 5;
        private const int FORM_06_AUTH = 6;
        private const int FORM_07_END = 7;

        /// <summary>
        /// Outcome codes returned by checkFolderPage and produced by doCopyAuth. WARN keeps the
        /// user on the current step; FATAL closes the form without asking.
        /// </summary>
        private const int PROC_NORMAL = 0;
        private const int PROC_WARN = 5;
        private const int PROC_FATAL = 9;

        /// <summary>
        /// Keys of the Hashtable that carries the install object and this form into the worker
        /// thread.
        /// </summary>
        private const string STR_INSTALL = "install";
        private const string STR_INSTFRM = "InstallerFrm";
        /// <summary>
        /// Current step. button2_Click raises it only after the next screen has been built, so
        /// while a Set method runs, mPanelNo still names the step being left.
        /// </summary>
        private int mPanelNo = FORM_01_BEGIN;
        /// <summary>
        /// Text read from FORM_TITLE. Set01Screen appends it to the book title to build the window
        /// caption.
        /// </summary>
        private string mThisTitle = "";
        /// <summary>
        /// Stays true until copy and authentication succeed or Finish is pressed. While it is true,
        /// closing the form aborts the worker and calls DoRollback.
        /// </summary>
        private bool rollBackFlg = true;
        public InstallerFrm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must run after the constructor and before the form is used. It is the only place
        /// mInstall is created, and every screen method reads it. Returns false if the install
        /// object cannot be built or initialised.
        /// </summary>
        public bool frmInit()
      {
          // Replaces the designer size with a fixed 510x398 window that cannot be resized,
          // maximised or minimised. All later layout is computed from this ClientSize.
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Width = 510;
          this.Height = 398;
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          
          // Puts the three buttons on one row, 5 px above the bottom of the client area. Their
          // horizontal positions keep the designer values.
          this.button1.Top = this.ClientSize.Height - 5 - this.button1.Size.Height;
          this.button2.Top = this.ClientSize.Height - 5 - this.button2.Size.Height;
          this.button3.Top = this.ClientSize.Height - 5 - this.button3.Size.Height;

          // The title strip takes a quarter of the height above the button row. For example, a
          // client height of 370 with 21 px buttons gives (370 - 10 - 21 - 5) / 4 = 83, using
          // integer division.
          this.panel0.Height = (this.ClientSize.Height - 10 - this.button1.Size.Height - 5) / 4;
          this.panel0.Width = this.ClientSize.Width;
          this.panel0.Top = 0;
          this.panel0.Left = 0;

          this.webBrowser0.Top = 0;
          this.webBrowser0.Left = 0;
          this.webBrowser0.Width = this.panel0.Width;
          this.webBrowser0.Height = this.panel0.Height;
          mThisTitle = MsgControl.getInstance().Get("FORM_TITLE");
          // The form stays hidden while it is set up. The designer places it at (-10000, -10000)
          // with a manual start position, and the next lines move it to the centre of the primary
          // screen.
          this.Visible = false;

          System.Drawing.Rectangle wk;
          wk = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
          this.Top = (wk.Height - this.Height) / 2;
          this.Left = (wk.Width - this.Width) / 2;
          // If the install object cannot be constructed, a fixed message is shown and false is
          // returned. In that case Init is never called.
          try
          {
              mInstall = new install();

          }
          catch
          {
              MessageBox.Show(MsgControl.getInstance().Get("MSG_9020"), 
                                "", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Question);
              return false;
          }
          // An exception from Init is shown with its own message, and initialisation fails.
          try
          {
              mInstall.Init();
          }
          catch (Exception ex)
          {
              MessageBox.Show(ex.Message,
                              mThisTitle, 
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Hand);
              return false;
          }

          // Builds step 1 before the form becomes visible, so the user never sees the bare
          // designer layout.
          CreateScreenInfo(mPanelNo);
          this.Visible = true;
          return true;
      }
        /// <summary>
        /// Disables the whole form during the switch and hides all eight panels, so only the panel
        /// that the chosen Set method shows stays visible. An id outside 1 to 7 leaves every panel
        /// hidden.
        /// </summary>
        private void CreateScreenInfo(int intScrnId)
        {
            this.Enabled = false;
            panel0.Visible = false;
            panel1.Visible = false;
            panel2.Visible = false;
            panel3.Visible = false;
            panel4.Visible = false;
            panel5.Visible = false;
            panel6.Visible = false;
            panel7.Visible = false;
            switch (intScrnId)
            {
                case FORM_01_BEGIN:
                    Set01Screen();
                    break;
                case FORM_02_COPYRIGHT:
                    Set02Screen();
                    break;
                case FORM_03_LICENSE:
                    Set03Screen();
                    break;
                case FORM_04_FOLDER:
                    Set04Screen();
                    break;
                case FORM_05_CONFIRM:
                    Set05Screen();
                    break;
                case FORM_06_AUTH:
                    Set06Screen();
                    break;
                case FORM_07_END:
                    Set07ScreenFinish();
                    break;
            }
            this.Enabled = true;
        }
        private void Set01Screen()
        {
            // Back is disabled because step 1 has nothing before it. The Cancel caption is set
            // only here and keeps that text on later steps.
            button1.Enabled = false;
            button2.Enabled = true;

            button1.Text = MsgControl.getInstance().Get("BTN1_BACK");
            button2.Text = MsgControl.getInstance().Get("BTN2_NEXT");
            button3.Enabled = true;
            button3.Text = MsgControl.getInstance().Get("BTN3_CANCEL");

            // On this step, panel1 fills the whole area above the buttons instead of sitting under
            // panel0.
            this.panel1.Top = 0;
            this.panel1.Left = 0;
            this.panel1.Height = this.ClientSize.Height - 10 - this.button1.Size.Height- 5;
            this.panel1.Width = this.ClientSize.Width;
            this.webBrowser1.Top = 0;
            this.webBrowser1.Left = 0;
            this.webBrowser1.Width = this.panel1.Width;
            this.webBrowser1.Height = this.panel1.Height;

            // The window caption built here is reused later: it is the substitution value for the
            // title HTML, and the caption of every message box.
            this.Text = mInstall.bookInfo.mTitle + " " + mThisTitle;

            string[] strDoc = { this.Text };
            // MsgControl.Replace puts the caption into the title and start HTML templates.
            this.webBrowser0.DocumentText = MsgControl.getInstance().Replace(mInstall.bookInfo.mTitleHtml, strDoc);

            this.webBrowser1.DocumentText = MsgControl.getInstance().Replace(mInstall.bookInfo.mStartHtml, strDoc);

            // The license HTML is loaded now, although webBrowser2 is shown only on step 2, so it
            // is ready before that step opens.
            this.webBrowser2.DocumentText = mInstall.bookInfo.mLicenceHtml;

            this.panel1.Visible = true;
        }
        private void Set02Screen()
        {
            // Next starts disabled and is turned on only by the radio-button handlers once Accept
            // is checked.
            button1.Enabled = true;
            button2.Enabled = false;

            button1.Text = MsgControl.getInstance().Get("BTN1_BACK");
            button2.Text = MsgControl.getInstance().Get("BTN2_NEXT");
            button3.Enabled = true;

            // Places the step panel 5 px below panel0 and gives it the rest of the height above
            // the button row. Steps 3 to 6 use the same formula.
            this.panel2.Top = this.panel0.Height + 5;
            this.panel2.Left = 0;
            this.panel2.Height = this.ClientSize.Height - 10 - this.button1.Size.Height- 5 -  this.panel0.Height;
            this.panel2.Width = this.panel0.Width;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2_2.Text = MsgControl.getInstance().Get("TXT22_READ");
            this.textBox2_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.radioButton2_1.Text = MsgControl.getInstance().Get("RDO21_ACCEPT");
            this.radioButton2_2.Text = MsgControl.getInstance().Get("RDO22_DECLINE");
            // Every visit resets the choice to Decline, so going back to this step makes the user
            // accept again. Setting Checked may fire the CheckedChanged handlers, which also leave
            // Next disabled here.
            this.radioButton2_2.Checked = true;
            this.webBrowser2.ScrollBarsEnabled = true;


            // Stacks three parts: the 45 px notice at the top, the radio buttons at the bottom,
            // and the license browser in between. The browser height is computed from the radio
            // button's Top, so the radio buttons must be placed first.
            this.textBox2_2.Top = 5;
            this.textBox2_2.Left = 10;
            this.textBox2_2.Width = this.panel2.Width - 20;
            this.textBox2_2.Height = 45;

            this.radioButton2_1.Left = 15;
            this.radioButton2_1.Top = this.panel2.Height - this.radioButton2_1.Height - 5;

            // Puts Decline 5 px to the right of Accept's right edge. With Accept at Left 15 and
            // width 66, Decline starts at 5 + 66 + 15 = 86.
            this.radioButton2_2.Left = 5 + this.radioButton2_1.Width+15;
            this.radioButton2_2.Top = this.radioButton2_1.Top;

            this.panel2_1.Left = 5;
            this.panel2_1.Top = this.textBox2_2.Top + this.textBox2_2.Height;
            this.panel2_1.Width = this.textBox2_2.Width + 10;
            this.panel2_1.Height = this.radioButton2_1.Top - panel2_1.Top -10;


           
            this.panel0.Visible = true;
            this.panel2.Visible = true;
        }
        private void Set03Screen()
        {
            button1.Enabled = true;
            // Next is enabled at once. The key is checked only when Next is clicked, in
            // blnClick2Type03.
            button2.Enabled = true;

            button1.Text = MsgControl.getInstance().Get("BTN1_BACK");
            button2.Text = MsgControl.getInstance().Get("BTN2_NEXT");
            button3.Enabled = true;

            this.panel3.Top = this.panel0.Height + 5;
            this.panel3.Left = 0;
            this.panel3.Height = this.ClientSize.Height - 10 - this.button1.Size.Height- 5 -  this.panel0.Height;
            this.panel3.Width = this.panel0.Width;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.None;


            this.label3_1.Text = MsgControl.getInstance().Get("LBL13_INPUT");
            string[] strDoc = { this.Text };
            // Rebuilds the title HTML from the current caption, using the same template and value
            // as step 1.
            this.webBrowser0.DocumentText = MsgControl.getInstance().Replace(mInstall.bookInfo.mTitleHtml, strDoc);


            // Places the six key boxes in one row under the label, each 5 px after the previous
            // one. Each box is limited to four characters, in upper case with the IME turned off,
            // by the designer.
            this.label3_1.Top = 25;
            this.label3_1.Left = 25;
            this.textBox3_1.Left = this.label3_1.Left;
            this.textBox3_1.Top = this.label3_1.Top + this.label3_1.Height + 15;
            this.textBox3_2.Top = this.textBox3_1.Top;
            this.textBox3_2.Left = this.textBox3_1.Left + this.textBox3_1.Width + 5;
            this.textBox3_3.Top = this.textBox3_1.Top;
            this.textBox3_3.Left = this.textBox3_2.Left + this.textBox3_2.Width + 5;
            this.textBox3_4.Top = this.textBox3_1.Top;
            this.textBox3_4.Left = this.textBox3_3.Left + this.textBox3_3.Width + 5;
            this.textBox3_5.Top = this.textBox3_1.Top;
            this.textBox3_5.Left = this.textBox3_4.Left + this.textBox3_4.Width + 5;
            this.textBox3_6.Top = this.textBox3_1.Top;
            this.textBox3_6.Left = this.textBox3_5.Left + this.textBox3_5.Width + 5;

            this.panel0.Visible = true;
            this.panel3.Visible = true;
        }
        private void Set04Screen()
        {
            button1.Enabled = true;
            button2.Enabled = true;

            button1.Text = MsgControl.getInstance().Get("BTN1_BACK");
            button2.Text = MsgControl.getInstance().Get("BTN2_NEXT");
            button3.Enabled = true;

            this.panel4.Top = this.panel0.Height + 5;
            this.panel4.Left = 0;
            this.panel4.Height = this.ClientSize.Height - 10 - this.button1.Size.Height- 5 -  this.panel0.Height;
            this.panel4.Width = this.panel0.Width;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.None;


            this.label4_1.Text = MsgControl.getInstance().Get("LBL41_FOLDER");

            this.label4_1.Top = 25;
            this.label4_1.Left = 25;
            this.textBox4_1.Left = this.label4_1.Left;
            this.textBox4_1.Top = this.label4_1.Top + this.label4_1.Height + 15;
            // The path box leaves room for the browse button, a 5 px gap and a 50 px margin.
            // Together with Left 25, this puts the button 25 px from the panel's right edge.
            this.textBox4_1.Width =this.panel4.Width - this.button4_1.Width - 5 - 50;
            this.textBox4_1.MaxLength = 260;
            // The box is read-only, so the folder changes only through the browse dialog. Each
            // visit reloads it from mInstall.InstallFolder.
            this.textBox4_1.ReadOnly = true;
            this.textBox4_1.Text = mInstall.InstallFolder;
            this.button4_1.Top = this.textBox4_1.Top;
            this.button4_1.Left = this.textBox4_1.Left + this.textBox4_1.Width + 5;
            this.button4_1.Text = MsgControl.getInstance().Get("BTN4_REF");




            this.panel0.Visible = true;
            this.panel4.Visible = true;
        }
        private void Set05Screen()
        {
            button1.Enabled = true;
            button2.Enabled = true;

            button1.Text = MsgControl.getInstance().Get("BTN1_BACK");
            // On this step, Next is labelled with BTN2_BEGIN, because pressing it starts the copy.
            button2.Text = MsgControl.getInstance().Get("BTN2_BEGIN");
            button3.Enabled = true;

            this.panel5.Top = this.panel0.Height + 5;
            this.panel5.Left = 0;
            this.panel5.Height = this.ClientSize.Height - 10 - this.button1.Size.Height- 5 -  this.panel0.Height;
            this.panel5.Width = this.panel0.Width;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.None;

            this.label5_1.Text =  mInstall.bookInfo.mTitle;
            this.label5_2.Text = MsgControl.getInstance().Get("LBL52_INSTALL");
            this.label5_3.Text = MsgControl.getInstance().Get("LBL53_INFO");
            // The summary is built from what the folder and key boxes contain right now. When the
            // key step was skipped, the key line shows whatever those boxes hold, for example "
            // -----" when all six are empty.
            this.label5_4.Text = MsgControl.getInstance().Get("LBL54_FOLDER") + "\n" +"   "+this.textBox4_1.Text ;
            this.label5_5.Text = MsgControl.getInstance().Get("LBL55_LICENSE") + "\n" +
                                "   "+this.textBox3_1.Text+"-"
                                    +this.textBox3_2.Text+"-"
                                    +this.textBox3_3.Text+"-"
                                    +this.textBox3_4.Text+"-"
                                    +this.textBox3_5.Text+"-"
                                    +this.textBox3_6.Text ;



            // Stacks the five labels top to bottom. The two detail labels are indented 30 px more
            // than the rest.
            this.label5_1.Top = 25;
            this.label5_1.Left = 25;

            this.label5_2.Top = this.label5_1.Top + this.label5_1.Height + 15;
            this.label5_2.Left = this.label5_1.Left;

            this.label5_3.Top = this.label5_2.Top + this.label5_2.Height + 25;
            this.label5_3.Left = this.label5_1.Left;

            this.label5_4.Top = this.label5_3.Top + this.label5_3.Height + 10;
            this.label5_4.Left = this.label5_1.Left+30;
            
            this.label5_5.Top = this.label5_4.Top + this.label5_4.Height + 5;
            this.label5_5.Left = this.label5_4.Left;



            this.panel0.Visible = true;
            this.panel5.Visible = true;
        }
        private void Set06Screen()
        {
            // Back and Next stay disabled while the worker thread runs. doCopyAuthEnd enables them
            // again depending on the outcome; only Cancel works in the meantime.
            button1.Enabled = false;
            button2.Enabled = false;

            button1.Text = MsgControl.getInstance().Get("BTN1_BACK");
            button2.Text = MsgControl.getInstance().Get("BTN2_NEXT");
            button3.Enabled = true;

            this.panel6.Top = this.panel0.Height + 5;
            this.panel6.Left = 0;
            this.panel6.Height = this.ClientSize.Height - 10 - this.button1.Size.Height- 5 -  this.panel0.Height;
            this.panel6.Width = this.panel0.Width;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.None;

            this.label6_1.Text = MsgControl.getInstance().Get("LBL61_INSTALL");
            this.label6_2.Text = MsgControl.getInstance().Get("LBL62_COPY");
            this.label6_3.Text = MsgControl.getInstance().Get("LBL63_AUTH");

            this.label6_1.Top = 25;
            this.label6_1.Left = 25;

            this.label6_2.Top = this.label6_1.Top + this.label6_1.Height + 15;
            this.label6_2.Left = this.label6_1.Left;

            this.progressBar6_1.Top = this.label6_2.Top + this.label6_2.Height + 5;
            this.progressBar6_1.Left =this.label6_1.Left + 25;
            // Both bars get equal margins on each side. Their Left is 25 + 25 = 50, so in a panel
            // of width W each bar is W - 100 wide.
            this.progressBar6_1.Width = this.panel6.Width - this.progressBar6_1.Left * 2;
            // The bars are reset before startCopyAuthThread runs, because button2_Click builds
            // this screen first.
            this.progressBar6_1.Value = 0;
            this.label6_3.Top = this.progressBar6_1.Top + this.progressBar6_1.Height + 15;
            this.label6_3.Left = this.label6_1.Left;

            this.progressBar6_2.Top = this.label6_3.Top + this.label6_3.Height + 5;
            this.progressBar6_2.Left = this.label6_1.Left + 25;
            this.progressBar6_2.Width = this.panel6.Width - this.progressBar6_1.Left * 2;
            this.progressBar6_2.Value = 0;

            this.panel0.Visible = true;
            this.panel6.Visible = true;
        }
        private void Set07ScreenFinish()
        {
            // On the last step, only Finish is enabled. Cancel is disabled because the install has
            // already succeeded.
            button1.Enabled = false;
            button2.Enabled = true;

            button1.Text = MsgControl.getInstance().Get("BTN1_BACK");
            button2.Text = MsgControl.getInstance().Get("BTN2_FINISH");
            button3.Enabled = false;

            // Like step 1, this panel fills the whole area above the buttons and panel0 stays
            // hidden.
            this.panel7.Top = 0;
            this.panel7.Left = 0;
            this.panel7.Height = this.ClientSize.Height - 10 - this.button1.Size.Height- 5;
            this.panel7.Width = this.ClientSize.Width;

            this.label7_1.Text = mInstall.bookInfo.mTitle;
            this.label7_2.Text = MsgControl.getInstance().Get("LBL72_FINISH");

            this.label7_1.Top = 25;
            this.label7_1.Left = 25;

            this.label7_2.Top = this.label7_1.Top + this.label7_1.Height + 15;
            this.label7_2.Left = this.label7_1.Left;
            this.panel7.Visible = true;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The step number is lowered before the screen is rebuilt. Going back from the folder
            // step when IsDevelope or IsFree is set skips the key step: 4 goes to 2.
            switch (mPanelNo)
            {
                case FORM_01_BEGIN:
                    return;
                case FORM_04_FOLDER:
                    if (mInstall.IsDevelope || mInstall.IsFree)
                    {
                        mPanelNo--;
                    }
                    mPanelNo--;
                    break;
                default:
                    mPanelNo--;
                    break;
            }

            CreateScreenInfo(mPanelNo);

        }
        /// <summary>
        /// Next on step 1 requires CheckViwer to succeed. Otherwise a message is shown and the
        /// wizard stays on step 1.
        /// </summary>
        private bool blnClick2Type01()
        {
            bool blnRe = true;
            if (!mInstall.CheckViwer())
            {
                MessageBox.Show(MsgControl.getInstance().Get("MSG_01_CHK"),
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                blnRe = false;
            }
           return blnRe;
        }
        private bool blnClick2Type02()
        {
            bool blnRe = true;
            if (!CheckCopyright())
            {
                MessageBox.Show(MsgControl.getInstance().Get("MSG_02_CHK"), 
                                this.Text, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation);
                blnRe = false;
            }
           return blnRe;
        }
        /// <summary>
        /// Returns false after showing MSG_03_CHK when CheckKey rejects the six boxes joined with
        /// hyphens.
        /// </summary>
        private bool blnClick2Type03()
        {
            bool blnRe = true;
            if (!CheckKey())
            {
                MessageBox.Show(MsgControl.getInstance().Get("MSG_03_CHK"), 
                                this.Text, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation);
                blnRe = false;
            }
           return blnRe;
        }
        /// <summary>
        /// Copies the path box into mInstall.InstallFolder and validates it. Returns PROC_NORMAL,
        /// PROC_WARN or PROC_FATAL, which button2_Click uses to stay, close or advance.
        /// </summary>
        private int checkFolderPage()
        {
            int intStatus = PROC_WARN;
            try
            {
                mInstall.InstallFolder = textBox4_1.Text;
                mInstall.CheckInstallFolder(mInstall.InstallFolder);
                intStatus = PROC_NORMAL;
            }
            catch (InstallException ex)
            {
                switch (ex.mCode)
                {
                    // For this exception code only, the user is asked to confirm. OK calls
                    // CreateInstallFolder; Cancel keeps the user on this step. A fatal or
                    // unexpected error while creating the folder returns PROC_FATAL.
                    case 9003:
                        if (MessageBox.Show(MsgControl.getInstance().Get("MSG_04_CHK_FOLDER"),
                                        this.Text,
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Asterisk) != DialogResult.OK)
                        {
                            intStatus = PROC_WARN;
                        }
                        else
                        {
                            try
                            {
                                mInstall.CreateInstallFolder();
                                intStatus = PROC_NORMAL;
                            }
                            catch (InstallException exc)
                            {
                                intStatus = PROC_WARN;
                                MessageBox.Show(exc.Message,
                                                this.Text,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                            }
                            catch (FatalInstallException fex)
                            {
                                intStatus = PROC_FATAL;
                                MessageBox.Show(fex.Message,
                                                this.Text,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);

                            }
                            catch (Exception err)
                            {
                                intStatus = PROC_FATAL;
                                MessageBox.Show(err.Message,
                                        this.Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                            }
                        }
                        break;
                    // Any other InstallException code is shown as a warning and keeps the user on
                    // this step.
                    default:
                        MessageBox.Show(ex.Message,
                                                this.Text,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                        intStatus = PROC_WARN;
                        break;
                }
            }
            catch (FatalInstallException fex)
            {
                intStatus = PROC_FATAL;
                MessageBox.Show(fex.Message,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

            }
            catch (Exception err)
            {
                intStatus = PROC_FATAL;
                MessageBox.Show(err.Message,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }           
            return intStatus;
        }

        /// <summary>
        /// One signature (value, message) shared by progressCopy, progressAuth and doCopyAuthEnd,
        /// so each can call itself again on the UI thread through Invoke.
        /// </summary>
        private delegate void InvokeHandler(int mvalue, string msg);
        /// <summary>
        /// Public entry point for reporting copy progress from the worker thread. The value must
        /// lie within the bar's Minimum and Maximum, or ProgressBar throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void progressCopy(int mValue)
        {
            progressCopy(mValue, null);
        }
        private void progressCopy(int mValue, string msg)
        {
            // When called off the UI thread, the method calls itself again through Invoke. Invoke
            // is synchronous, so the worker waits until the bar has been repainted.
            if (this.InvokeRequired)
            {
                InvokeHandler invoke = new InvokeHandler(progressCopy);
                this.Invoke(invoke, new object[] { mValue, msg });
                return;
            }
            progressBar6_1.Value = mValue;
            progressBar6_1.Refresh();
        }
        /// <summary>
        /// Lets the caller scale its progress to the bar's range.
        /// </summary>
        public int getProgressCopyMax()
        {
            return progressBar6_1.Maximum;
        }
        /// <summary>
        /// Same pattern as progressCopy, but for the authentication bar.
        /// </summary>
        public void progressAuth(int mValue)
        {
            progressAuth(mValue, null);
        }
        private void progressAuth(int mValue, string msg)
        {
            if (this.InvokeRequired)
            {
                InvokeHandler invoke = new InvokeHandler(progressAuth);
                this.Invoke(invoke, new object[] { mValue, msg });
                return;
            }
            progressBar6_2.Value = mValue;
            progressBar6_2.Refresh();
        }
        public int getProgressAuthMax()
        {
            return progressBar6_2.Maximum;
        }

        /// <summary>
        /// Kept so Form1_FormClosing can abort and join it. It stays null if the copy step was
        /// never reached.
        /// </summary>
        private System.Threading.Thread thread;
        /// <summary>
        /// Set when the code itself closes the form (Finish or a fatal error). That makes
        /// FormClosing skip the confirmation prompt.
        /// </summary>
        private bool frmUnloadFlg = false;
        private install mInstall;
        /// <summary>
        /// Passes the install object and this form through a Hashtable. IsBackground means the
        /// thread does not keep the process alive once the UI thread ends.
        /// </summary>
        private void startCopyAuthThread()
        {
            thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(doCopyAuth));
            System.Collections.Hashtable obj = new System.Collections.Hashtable();
            obj.Add(STR_INSTALL, mInstall);
            obj.Add(STR_INSTFRM, this);
            thread.IsBackground = true;
            thread.Start(obj);
        }
        /// <summary>
        /// Runs on the worker thread and turns the result of CopyAndAuth into one of the PROC codes
        /// for doCopyAuthEnd. After success it waits one second before reporting.
        /// </summary>
        private void doCopyAuth(object obj)
        {
            int iProc = PROC_WARN;
            string msg = "";
            System.Collections.Hashtable hValue = (System.Collections.Hashtable)obj;
            install inst = (install)hValue[STR_INSTALL];
            InstallerFrm frm = (InstallerFrm)hValue[STR_INSTFRM];
            try
            {
                inst.CopyAndAuth(frm);
                System.Threading.Thread.Sleep(1000);
                iProc = PROC_NORMAL;
                msg = "";
            }
            catch (ThreadStopException)
            {
                return;
            }
            catch (InstallException ex)
            {
                iProc = PROC_WARN;
                msg = ex.Message;

            }
            catch (FatalInstallException e)
            {
                iProc = PROC_FATAL;
                msg = e.Message;
            }
            catch (Exception er)
            {
                iProc = PROC_FATAL;
                msg = er.Message;
            }

            doCopyAuthEnd(iProc, msg);
        }
        /// <summary>
        /// Handles the worker's result on the UI thread. Success shows the end label, waits half a
        /// second while still blocking the UI, and then pumps pending messages.
        /// </summary>
        private void doCopyAuthEnd(int code,string msg)
        {
            if (this.InvokeRequired)
            {
                InvokeHandler invoke = new InvokeHandler(doCopyAuthEnd);
                this.Invoke(invoke, new object[] { code, msg });
                return;
            }
            switch (code)
            {
                case PROC_NORMAL:
                    label6_1.Text = MsgControl.getInstance().Get("LBL61_END");
                    label6_1.Refresh();
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();
                    // After success, Cancel is disabled, so the finished install can no longer be
                    // cancelled from here. Only Next stays usable, and closing the window no longer
                    // rolls the install back.
                    button3.Enabled = false;
                    button2.Enabled = true;
                    rollBackFlg = false;
                    break;
                // A warning enables only Back. Next stays disabled and rollBackFlg stays true, so
                // the user must go back or cancel.
                case PROC_WARN:
                    button1.Enabled = true;
                    MessageBox.Show(msg,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                    break;
                // Fatal: all buttons are disabled and the form closes without asking. Because
                // rollBackFlg is still true, FormClosing rolls back.
                case PROC_FATAL:
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button3.Enabled = false;
                    MessageBox.Show(msg,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                    frmUnloadFlg = true;
                    this.Close();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Each case that does not return builds the next screen, and then the step number is
        /// raised by one at the end of the method. From step 2 with IsDevelope or IsFree: 2 becomes
        /// 3, step 4 is shown, and mPanelNo ends at 4.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            switch (mPanelNo)
            {
                case FORM_01_BEGIN:
                    if (!blnClick2Type01())
                    {
                        return;
                    }
                    CreateScreenInfo(mPanelNo + 1);
                    break;
                case FORM_02_COPYRIGHT :
                    if (!blnClick2Type02())
                    {
                        return;
                    }
                    if (mInstall.IsDevelope || mInstall.IsFree)
                    {
                        mPanelNo++;
                    }
                    CreateScreenInfo(mPanelNo + 1);
                    break;
                case FORM_03_LICENSE:
                    if (!blnClick2Type03())
                    {
                        return;
                    }
                    CreateScreenInfo(mPanelNo + 1);
                    break;
                case FORM_04_FOLDER:
                    // Shows the wait cursor while the folder is checked, and possibly created.
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    switch (checkFolderPage())
                    {
                        case PROC_WARN:
                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                            return;
                        case PROC_FATAL:
                            // Closes without asking. rollBackFlg is still true, so FormClosing
                            // rolls back.
                            frmUnloadFlg = true;
                            this.Close();
                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                            return;
                        default:
                            CreateScreenInfo(mPanelNo + 1);
                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                            break;
                    }
                    break;
                case FORM_05_CONFIRM:
                    CreateScreenInfo(mPanelNo + 1);
                    // The thread starts after step 6 is built, so the progress bars are already
                    // reset when reports arrive.
                    startCopyAuthThread();
                    break;
                case FORM_06_AUTH:
                    CreateScreenInfo(mPanelNo + 1);
                    break;
                case FORM_07_END:
                    // Finish closes without a prompt and without rollback.
                    frmUnloadFlg = true;
                    rollBackFlg = false;
                    this.Close();
                    break;
                default:
                    break;
            }
            mPanelNo++;
        }

        private bool CheckCopyright()
        {
            if (!radioButton2_1.Checked)
                return false;
            return true;
        }
        private bool CheckKey()
        {
            // Joins the six boxes with hyphens, for example "ABCD-EFGH-IJKL-MNOP-QRST-UVWX". The
            // result is stored in mInstall.Key before validation, so it is kept even when the
            // check fails.
            string strKey = string.Concat(textBox3_1.Text,
                                '-',
                                textBox3_2.Text,
                                '-',
                                textBox3_3.Text,
                                '-',
                                textBox3_4.Text,
                                '-',
                                textBox3_5.Text,
                                '-',
                                textBox3_6.Text);
            mInstall.Key = strKey;
            return mInstall.CheckKey(strKey);
        }

        private void button4_1_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path. Only OK updates both mInstall and the box;
            // Cancel changes nothing.
            InstallFoderSelector.SelectedPath = textBox4_1.Text;
            InstallFoderSelector.ShowNewFolderButton = true;
            if (InstallFoderSelector.ShowDialog() == DialogResult.OK)
            {
                mInstall.InstallFolder = InstallFoderSelector.SelectedPath;
                textBox4_1.Text = InstallFoderSelector.SelectedPath;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Goes through Form1_FormClosing, which asks for confirmation because frmUnloadFlg is
            // false.
            this.Close();
        }

        private void radioButton2_2_CheckedChanged(object sender, EventArgs e)
        {
            if (mPanelNo == FORM_02_COPYRIGHT && radioButton2_1.Checked)
            {
                button2.Enabled = true;
            }
            else
            {
                button2.Enabled = false;
            }
        }

        private void radioButton2_1_CheckedChanged(object sender, EventArgs e)
        {
            if (mPanelNo == FORM_02_COPYRIGHT && radioButton2_1.Checked)
            {
                button2.Enabled = true;
            }
            else
            {
                button2.Enabled = false;
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by the user (Cancel or the window's close box) asks first. Answering
            // anything but OK cancels the close and leaves the wizard on its current step.
            if (!frmUnloadFlg)
            {
                if (MessageBox.Show(MsgControl.getInstance().Get("MSG_CLOSE"),
                            this.Text,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question) != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Sets ThreadStop on every close that goes ahead, whether or not a rollback follows.
            mInstall.ThreadStop = true;
            if (rollBackFlg)
            {
                // The worker, if one was started, is aborted and given up to two seconds to end.
                // Any exception from that is ignored. DoRollback runs even when no thread was
                // started.
                if (thread != null)
                {
                    try
                    {
                        thread.Abort();
                        thread.Join(2000);
                    }
                    catch
                    {
                    }
                }
                mInstall.DoRollback();
            }
            this.Dispose();
        }
    }
}
