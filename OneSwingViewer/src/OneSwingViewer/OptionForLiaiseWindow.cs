/*
 * Dialog for the Liaise options. It reads the shared option object from
 * OptionControlForLiaiseWindow's single instance and copies its values into controls on two tabs.
 * On OK it writes the control values back into that same object. The constructor fills the basic
 * settings first, then builds three dictionary combo boxes (Japanese, English, other languages)
 * from the given contents, each backed by its own two-column DataTable with a blank first row.
 * Cancel, Escape and OK all close the form; only OK sets DialogResult to OK and changes the option
 * object. The tab headers are painted by hand in the system control color.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using JETKW_NAME_SPACE;

namespace OneSwingViewer
{
  /// <summary>
  /// Liaise用のオプションウィンドウ
  /// </summary>
  public class OptionForLiaiseWindow : System.Windows.Forms.Form
  {
    #region メンバー定数
    /// <summary>
    /// コンボボックスの値設定に使われるカラム名（OswFileName）
    /// </summary>
    private const string OSW_FILE = "oswfile";
    /// <summary>
    /// コンボボックスの表示に使われるカラム名（DispName）
    /// </summary>
    private const string DISP_NAME = "dispName";
    #endregion

    #region コンポーネントの設定
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupSrch;
    private System.Windows.Forms.RadioButton radioPerfect;
    private System.Windows.Forms.RadioButton radioFront;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.GroupBox groupKey;
    private System.Windows.Forms.ComboBox comboBoxKey;
    private System.Windows.Forms.GroupBox groupWait;
    private System.Windows.Forms.Label labelMillSec;
    private System.Windows.Forms.ComboBox comboBoxMillSec;
    private System.Windows.Forms.GroupBox groupStyle;
    private System.Windows.Forms.CheckBox checkBoxTopMost;
    private System.Windows.Forms.GroupBox groupExecute;
    private System.Windows.Forms.CheckBox checkBoxIsStartUp;
    private System.Windows.Forms.TabControl tabOptionForLiaise;
    private System.Windows.Forms.TabPage BasicSettings;
    private System.Windows.Forms.TabPage SelectDic;
    private System.Windows.Forms.Label labelJP;
    private System.Windows.Forms.ComboBox comboJP;
    private System.Windows.Forms.Label labelEN;
    private System.Windows.Forms.ComboBox comboEN;
    private System.Windows.Forms.Label labelOtherLang;
    private System.Windows.Forms.ComboBox comboOtherLang;
    private System.Windows.Forms.GroupBox groupClipBoard;
    private System.Windows.Forms.CheckBox checkBoxClipBoard;

    /// <summary>
    /// 使用されているすべてのリソースをクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForLiaiseWindow));
      this.groupSrch = new System.Windows.Forms.GroupBox();
      this.radioPerfect = new System.Windows.Forms.RadioButton();
      this.radioFront = new System.Windows.Forms.RadioButton();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.groupKey = new System.Windows.Forms.GroupBox();
      this.comboBoxKey = new System.Windows.Forms.ComboBox();
      this.groupWait = new System.Windows.Forms.GroupBox();
      this.comboBoxMillSec = new System.Windows.Forms.ComboBox();
      this.labelMillSec = new System.Windows.Forms.Label();
      this.groupStyle = new System.Windows.Forms.GroupBox();
      this.checkBoxTopMost = new System.Windows.Forms.CheckBox();
      this.groupExecute = new System.Windows.Forms.GroupBox();
      this.checkBoxIsStartUp = new System.Windows.Forms.CheckBox();
      this.tabOptionForLiaise = new System.Windows.Forms.TabControl();
      this.SelectDic = new System.Windows.Forms.TabPage();
      this.labelJP = new System.Windows.Forms.Label();
      this.comboJP = new System.Windows.Forms.ComboBox();
      this.labelEN = new System.Windows.Forms.Label();
      this.comboEN = new System.Windows.Forms.ComboBox();
      this.labelOtherLang = new System.Windows.Forms.Label();
      this.comboOtherLang = new System.Windows.Forms.ComboBox();
      this.BasicSettings = new System.Windows.Forms.TabPage();
      this.groupClipBoard = new System.Windows.Forms.GroupBox();
      this.checkBoxClipBoard = new System.Windows.Forms.CheckBox();
      this.groupSrch.SuspendLayout();
      this.groupKey.SuspendLayout();
      this.groupWait.SuspendLayout();
      this.groupStyle.SuspendLayout();
      this.groupExecute.SuspendLayout();
      this.tabOptionForLiaise.SuspendLayout();
      this.SelectDic.SuspendLayout();
      this.BasicSettings.SuspendLayout();
      this.groupClipBoard.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupSrch
      // 
      this.groupSrch.Controls.Add(this.radioPerfect);
      this.groupSrch.Controls.Add(this.radioFront);
      resources.ApplyResources(this.groupSrch, "groupSrch");
      this.groupSrch.Name = "groupSrch";
      this.groupSrch.TabStop = false;
      // 
      // radioPerfect
      // 
      resources.ApplyResources(this.radioPerfect, "radioPerfect");
      this.radioPerfect.Name = "radioPerfect";
      this.radioPerfect.TabStop = true;
      this.radioPerfect.UseVisualStyleBackColor = true;
      // 
      // radioFront
      // 
      resources.ApplyResources(this.radioFront, "radioFront");
      this.radioFront.Name = "radioFront";
      this.radioFront.TabStop = true;
      this.radioFront.UseVisualStyleBackColor = true;
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // groupKey
      // 
      this.groupKey.Controls.Add(this.comboBoxKey);
      resources.ApplyResources(this.groupKey, "groupKey");
      this.groupKey.Name = "groupKey";
      this.groupKey.TabStop = false;
      // 
      // comboBoxKey
      // 
      this.comboBoxKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxKey.FormattingEnabled = true;
      this.comboBoxKey.Items.AddRange(new object[] {
            resources.GetString("comboBoxKey.Items"),
            resources.GetString("comboBoxKey.Items1")});
      resources.ApplyResources(this.comboBoxKey, "comboBoxKey");
      this.comboBoxKey.Name = "comboBoxKey";
      // 
      // groupWait
      // 
      this.groupWait.Controls.Add(this.comboBoxMillSec);
      this.groupWait.Controls.Add(this.labelMillSec);
      resources.ApplyResources(this.groupWait, "groupWait");
      this.groupWait.Name = "groupWait";
      this.groupWait.TabStop = false;
      // 
      // comboBoxMillSec
      // 
      this.comboBoxMillSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxMillSec.FormattingEnabled = true;
      this.comboBoxMillSec.Items.AddRange(new object[] {
            resources.GetString("comboBoxMillSec.Items"),
            resources.GetString("comboBoxMillSec.Items1"),
            resources.GetString("comboBoxMillSec.Items2")});
      resources.ApplyResources(this.comboBoxMillSec, "comboBoxMillSec");
      this.comboBoxMillSec.Name = "comboBoxMillSec";
      // 
      // labelMillSec
      // 
      resources.ApplyResources(this.labelMillSec, "labelMillSec");
      this.labelMillSec.Name = "labelMillSec";
      // 
      // groupStyle
      // 
      this.groupStyle.Controls.Add(this.checkBoxTopMost);
      resources.ApplyResources(this.groupStyle, "groupStyle");
      this.groupStyle.Name = "groupStyle";
      this.groupStyle.TabStop = false;
      // 
      // checkBoxTopMost
      // 
      resources.ApplyResources(this.checkBoxTopMost, "checkBoxTopMost");
      this.checkBoxTopMost.Name = "checkBoxTopMost";
      this.checkBoxTopMost.UseVisualStyleBackColor = true;
      // 
      // groupExecute
      // 
      this.groupExecute.Controls.Add(this.checkBoxIsStartUp);
      resources.ApplyResources(this.groupExecute, "groupExecute");
      this.groupExecute.Name = "groupExecute";
      this.groupExecute.TabStop = false;
      // 
      // checkBoxIsStartUp
      // 
      resources.ApplyResources(this.checkBoxIsStartUp, "checkBoxIsStartUp");
      this.checkBoxIsStartUp.Name = "checkBoxIsStartUp";
      this.checkBoxIsStartUp.UseVisualStyleBackColor = true;
      // 
      // tabOptionForLiaise
      // 
      this.tabOptionForLiaise.Controls.Add(this.SelectDic);
      this.tabOptionForLiaise.Controls.Add(this.BasicSettings);
      resources.ApplyResources(this.tabOptionForLiaise, "tabOptionForLiaise");
      this.tabOptionForLiaise.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
      this.tabOptionForLiaise.Name = "tabOptionForLiaise";
      this.tabOptionForLiaise.SelectedIndex = 0;
      this.tabOptionForLiaise.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabOptionForLiaise_DrawItem);
      // 
      // SelectDic
      // 
      this.SelectDic.BackColor = System.Drawing.SystemColors.Control;
      this.SelectDic.Controls.Add(this.labelJP);
      this.SelectDic.Controls.Add(this.comboJP);
      this.SelectDic.Controls.Add(this.labelEN);
      this.SelectDic.Controls.Add(this.comboEN);
      this.SelectDic.Controls.Add(this.labelOtherLang);
      this.SelectDic.Controls.Add(this.comboOtherLang);
      resources.ApplyResources(this.SelectDic, "SelectDic");
      this.SelectDic.Name = "SelectDic";
      // 
      // labelJP
      // 
      resources.ApplyResources(this.labelJP, "labelJP");
      this.labelJP.Name = "labelJP";
      // 
      // comboJP
      // 
      this.comboJP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboJP.FormattingEnabled = true;
      resources.ApplyResources(this.comboJP, "comboJP");
      this.comboJP.Name = "comboJP";
      // 
      // labelEN
      // 
      resources.ApplyResources(this.labelEN, "labelEN");
      this.labelEN.Name = "labelEN";
      // 
      // comboEN
      // 
      this.comboEN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboEN.FormattingEnabled = true;
      resources.ApplyResources(this.comboEN, "comboEN");
      this.comboEN.Name = "comboEN";
      // 
      // labelOtherLang
      // 
      resources.ApplyResources(this.labelOtherLang, "labelOtherLang");
      this.labelOtherLang.Name = "labelOtherLang";
      // 
      // comboOtherLang
      // 
      this.comboOtherLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboOtherLang.FormattingEnabled = true;
      resources.ApplyResources(this.comboOtherLang, "comboOtherLang");
      this.comboOtherLang.Name = "comboOtherLang";
      // 
      // BasicSettings
      // 
      this.BasicSettings.BackColor = System.Drawing.SystemColors.Control;
      this.BasicSettings.Controls.Add(this.groupClipBoard);
      this.BasicSettings.Controls.Add(this.groupSrch);
      this.BasicSettings.Controls.Add(this.groupExecute);
      this.BasicSettings.Controls.Add(this.groupKey);
      this.BasicSettings.Controls.Add(this.groupStyle);
      this.BasicSettings.Controls.Add(this.groupWait);
      resources.ApplyResources(this.BasicSettings, "BasicSettings");
      this.BasicSettings.Name = "BasicSettings";
      // 
      // groupClipBoard
      // 
      this.groupClipBoard.Controls.Add(this.checkBoxClipBoard);
      resources.ApplyResources(this.groupClipBoard, "groupClipBoard");
      this.groupClipBoard.Name = "groupClipBoard";
      this.groupClipBoard.TabStop = false;
      // 
      // checkBoxClipBoard
      // 
      resources.ApplyResources(this.checkBoxClipBoard, "checkBoxClipBoard");
      this.checkBoxClipBoard.Name = "checkBoxClipBoard";
      this.checkBoxClipBoard.UseVisualStyleBackColor = true;
      // 
      // OptionForLiaiseWindow
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabOptionForLiaise);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.KeyPreview = true;
      this.Name = "OptionForLiaiseWindow";
      this.ShowInTaskbar = false;
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionForLiaiseWindow_KeyDown);
      this.groupSrch.ResumeLayout(false);
      this.groupSrch.PerformLayout();
      this.groupKey.ResumeLayout(false);
      this.groupWait.ResumeLayout(false);
      this.groupWait.PerformLayout();
      this.groupStyle.ResumeLayout(false);
      this.groupStyle.PerformLayout();
      this.groupExecute.ResumeLayout(false);
      this.groupExecute.PerformLayout();
      this.tabOptionForLiaise.ResumeLayout(false);
      this.SelectDic.ResumeLayout(false);
      this.SelectDic.PerformLayout();
      this.BasicSettings.ResumeLayout(false);
      this.groupClipBoard.ResumeLayout(false);
      this.groupClipBoard.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// 日本語用の辞書ComboBoxDataSource用のデータテーブル
    /// </summary>
    private DataTable dataJapanese = new DataTable();

    /// <summary>
    /// 英語用の辞書ComboBoxDataSource用のデータテーブル
    /// </summary>
    private DataTable dataEnglish = new DataTable();

    /// <summary>
    /// その他の言語用の辞書ComboBoxDataSource用のデータテーブル
    /// </summary>
    private DataTable dataOtherLang = new DataTable();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="contents">採用する辞書</param>
    public OptionForLiaiseWindow(List<CContent> contents)
    {
      // InitializeComponent must run first, because every init method below writes into controls
      // that it creates.
      InitializeComponent();

      // Basic settings and dictionary lists are independent; each part reads the current option
      // info on its own.
      this.initBasicSettings();
      this.initSelectDic(contents);
    }

    #region 基本設定の初期化

    /// <summary>
    /// 基本設定の初期化
    /// </summary>
    private void initBasicSettings()
    {
      // buttonOK_Click later modifies this same info object, so the values shown here are the ones
      // OK overwrites.
      OptionInfoForLiaiseWindow info
          = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();

      this.initSearchKind(info);
      this.initKey(info);
      this.initWait(info);
      this.initTopMost(info);
      this.initIsStartUp(info);
      this.initClipBoard(info);
    }

    #endregion

    #region 辞書設定の初期化

    /// <summary>
    /// 辞書設定の初期化
    /// </summary>
    /// <param name="contents">採用する辞書</param>
    private void initSelectDic(List<CContent> contents)
    {
      this.initDicJapanese(contents);
      this.initDicEnglish(contents);
      this.initDicOtherLang(contents);
    }

    #endregion

    #region 基本設定の初期化処理群

    /// <summary>
    /// 検索方法設定の初期化
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void initSearchKind(OptionInfoForLiaiseWindow info)
    {
      // A Kf value other than these two leaves both radio buttons unchecked. setSearchKind then
      // stores KF_PERFECT, because it treats anything but radioFront as a perfect match.
      switch (info.Kf)
      {
        case JetKWLib.KF.KF_FRONT:
          this.radioFront.Checked = true;
          break;

        case JetKWLib.KF.KF_PERFECT:
          this.radioPerfect.Checked = true;
          break;
      }
    }

    /// <summary>
    /// キー設定の初期化
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void initKey(OptionInfoForLiaiseWindow info)
    {
      // Index 0 means the left mouse button and index 1 the Control key. setKey uses the same
      // mapping, so the two switches and the resource-loaded combo items must change together. Any
      // other key leaves the combo with no selection.
      switch (info.Key)
      {
        case LiaiseWindow.VirtualKeyStates.VK_LBUTTON:
          this.comboBoxKey.SelectedIndex = 0;

          break;

        case LiaiseWindow.VirtualKeyStates.VK_CONTROL:
          this.comboBoxKey.SelectedIndex = 1;

          break;
      }
    }

    /// <summary>
    /// 待機秒数の初期化
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void initWait(OptionInfoForLiaiseWindow info)
    {
      // Only 500, 1000 and 2000 ms map to combo indices 0, 1 and 2. Any other stored wait shows no
      // selection, and setWait then leaves Wait untouched.
      switch(info.Wait)
      {
        case 500:
          this.comboBoxMillSec.SelectedIndex = 0;

          break;

        case 1000:
          this.comboBoxMillSec.SelectedIndex = 1;

          break;

        case 2000:
          this.comboBoxMillSec.SelectedIndex = 2;

          break;
      }
    }

    /// <summary>
    /// 最前面表示の初期化
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void initTopMost(OptionInfoForLiaiseWindow info)
    {
      this.checkBoxTopMost.Checked = info.IsTopMost;
    }

    /// <summary>
    /// 今後表示しない設定の初期化
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void initIsStartUp(OptionInfoForLiaiseWindow info)
    {
      this.checkBoxIsStartUp.Checked = info.IsStartUp;
    }

    /// <summary>
    /// クリップボードの使用を許可するかの設定の初期化
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void initClipBoard(OptionInfoForLiaiseWindow info)
    {
      this.checkBoxClipBoard.Checked = info.IsUseClipBoard;
    }

    #endregion

    #region 辞書設定の初期化処理群

    /// <summary>
    /// 日本語用の辞書の初期化
    /// </summary>
    /// <param name="contents"></param>
    private void initDicJapanese(List<CContent> contents)
    {
      OptionControlForLiaiseWindow ctrl = OptionControlForLiaiseWindow.getInstance();

      // selectCategory narrows the contents to one dictionary category; the other two init methods
      // do the same with EIGO and GAIKOKUGO.
      List<CContent> list = ctrl.selectCategory(contents, DICKINDCATEGORY.KOKUGO);

      // The columns must exist before initDicComboBox fills rows by these names. The constructor
      // calls this once per form, so the table never receives a duplicate column.
      this.dataJapanese.Columns.Add(OSW_FILE, typeof(string));
      this.dataJapanese.Columns.Add(DISP_NAME, typeof(string));

      this.initDicComboBox(list, this.comboJP, this.dataJapanese);

      // With no stored book name, the combo keeps the selection made by the data binding.
      if (!string.IsNullOrEmpty(ctrl.GetOptionInfo().JapaneseBook))
      {
        this.comboJP.SelectedValue = ctrl.GetOptionInfo().JapaneseBook;
      }
    }

    /// <summary>
    /// 英語用の辞書の初期化
    /// </summary>
    /// <param name="contents"></param>
    private void initDicEnglish(List<CContent> contents)
    {
      OptionControlForLiaiseWindow ctrl = OptionControlForLiaiseWindow.getInstance();

      List<CContent> list = ctrl.selectCategory(contents, DICKINDCATEGORY.EIGO);

      this.dataEnglish.Columns.Add(OSW_FILE, typeof(string));
      this.dataEnglish.Columns.Add(DISP_NAME, typeof(string));

      this.initDicComboBox(list, this.comboEN, this.dataEnglish);

      if (!string.IsNullOrEmpty(ctrl.GetOptionInfo().EnglishBook))
      {
        this.comboEN.SelectedValue = ctrl.GetOptionInfo().EnglishBook;
      }
    }

    /// <summary>
    /// その他の言語用の辞書の初期化
    /// </summary>
    /// <param name="contents"></param>
    private void initDicOtherLang(List<CContent> contents)
    {
      OptionControlForLiaiseWindow ctrl = OptionControlForLiaiseWindow.getInstance();

      List<CContent> list = ctrl.selectCategory(contents, DICKINDCATEGORY.GAIKOKUGO);

      this.dataOtherLang.Columns.Add(OSW_FILE, typeof(string));
      this.dataOtherLang.Columns.Add(DISP_NAME, typeof(string));

      this.initDicComboBox(list, this.comboOtherLang, this.dataOtherLang);

      if (!string.IsNullOrEmpty(ctrl.GetOptionInfo().OtherLangBook))
      {
        this.comboOtherLang.SelectedValue = ctrl.GetOptionInfo().OtherLangBook;
      }
    }

    /// <summary>
    /// 辞書ComboBoxの初期化
    /// </summary>
    /// <param name="list"></param>
    /// <param name="combo"></param>
    /// <param name="table"></param>
    private void initDicComboBox(List<CContent> list, System.Windows.Forms.ComboBox combo, DataTable table)
    {
      // The blank first row gives the user a "no dictionary" choice whose value is an empty
      // string. For example, two matching dictionaries produce three rows: the blank row, then
      // each book in list order.
      DataRow firstRow = table.NewRow();
      firstRow[OSW_FILE] = "";
      firstRow[DISP_NAME] = "";
      table.Rows.Add(firstRow);

      for (int count = 0; count < list.Count; count++)
      {
        DataRow row = table.NewRow();

        // The OSW file name is the value saved in the options; the book name is what the user
        // sees.
        row[OSW_FILE] = list[count].getOswFileName();
        row[DISP_NAME] = list[count].getBookname();

        table.Rows.Add(row);
      }
      // AcceptChanges marks the new rows as unchanged before the table is bound.
      table.AcceptChanges();

      // DisplayMember and ValueMember name the columns created above, so SelectedValue yields the
      // OSW file name of the chosen row.
      combo.DataSource = table;
      combo.DisplayMember = DISP_NAME;
      combo.ValueMember = OSW_FILE;
    }

    #endregion

    #region イベント処理

    /// <summary>
    /// OKボタンがクリックされた時に発生するイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      // The writes go straight into the shared info object, so every other holder of that instance
      // sees the new values once this handler returns.
      OptionInfoForLiaiseWindow info = OptionControlForLiaiseWindow.getInstance().GetOptionInfo();

      this.setSearchKind(info);
      this.setKey(info);
      this.setWait(info);
      this.setTopMost(info);
      this.setIsStartUp(info);
      this.setClipBoard(info);
      
      // The blank row yields an empty string here, which the initDic methods treat as "no stored
      // book" the next time the dialog opens.
      info.JapaneseBook = (string)this.comboJP.SelectedValue;
      info.EnglishBook = (string)this.comboEN.SelectedValue;
      info.OtherLangBook = (string)this.comboOtherLang.SelectedValue;

      // Setting DialogResult lets a caller of ShowDialog tell OK from Cancel; Close follows so the
      // form also ends when it is shown modeless.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    #region 基本設定の確定処理群

    /// <summary>
    /// 検索方法を確定する
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void setSearchKind(OptionInfoForLiaiseWindow info)
    {
      // Only the front-match button is tested, so an unchecked pair still stores KF_PERFECT.
      if (this.radioFront.Checked == true)
      {
        info.Kf = JetKWLib.KF.KF_FRONT;
      }
      else
      {
        info.Kf = JetKWLib.KF.KF_PERFECT;
      }
    }

    /// <summary>
    /// キーを確定する
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void setKey(OptionInfoForLiaiseWindow info)
    {
      // SelectedIndex -1 (nothing selected) matches no case, so Key keeps its previous value.
      switch (this.comboBoxKey.SelectedIndex)
      {
        case 0:
          info.Key = LiaiseWindow.VirtualKeyStates.VK_LBUTTON;

          break;

        case 1:
          info.Key = LiaiseWindow.VirtualKeyStates.VK_CONTROL;

          break;
      }
    }

    /// <summary>
    /// 待機秒数を確定する
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void setWait(OptionInfoForLiaiseWindow info)
    {
      // Indices 0, 1 and 2 become 500, 1000 and 2000 ms; with no selection, Wait keeps its
      // previous value.
      switch (this.comboBoxMillSec.SelectedIndex)
      {
        case 0:
          info.Wait = 500;

          break;

        case 1:
          info.Wait = 1000;

          break;

        case 2:
          info.Wait = 2000;

          break;

        default:
          break;
      }
    }

    /// <summary>
    /// 最前面表示を確定する
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void setTopMost(OptionInfoForLiaiseWindow info)
    {
      info.IsTopMost = checkBoxTopMost.Checked;
    }

    /// <summary>
    /// 今後表示しないを確定する
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void setIsStartUp(OptionInfoForLiaiseWindow info)
    {
      info.IsStartUp = checkBoxIsStartUp.Checked;
    }

    /// <summary>
    /// クリップボードの使用を許可するかを確定する
    /// </summary>
    /// <param name="info">書き込む予定のオプション情報</param>
    private void setClipBoard(OptionInfoForLiaiseWindow info)
    {
      info.IsUseClipBoard = checkBoxClipBoard.Checked;
    }

    #endregion

    /// <summary>
    /// Cancelボタンがクリックされた時に発生するイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      // Cancel only closes the form. The info object is not touched, so any values changed in the
      // controls are discarded.
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// KeyPreview is enabled in InitializeComponent, so this handler sees Escape and Enter before
    /// the focused control does.
    /// </summary>
    private void OptionForLiaiseWindow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case System.Windows.Forms.Keys.Escape:// ESCキーで終了
          // Escape closes the form without setting DialogResult and without saving anything.
          this.Close();
          break;
        case System.Windows.Forms.Keys.Enter://Returnキーで決定
          // Enter runs the full OK path, which saves all settings and closes the form.
          this.buttonOK_Click(sender, e);
          break;
      }
    }

    /// <summary>
    /// 指定したタブの背景を変更する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">タブの添え字</param>
    private void tabOptionForLiaise_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      // e.Indexにはタブのインデックスが格納されている
      System.Windows.Forms.TabControl tabctrl = (System.Windows.Forms.TabControl)sender;
      // The tab control uses OwnerDrawFixed, so each header is painted here: its rectangle is
      // filled with the system control color and its text is drawn centered in black.
      Graphics g = e.Graphics;

      Brush b;
      // 背景色をコントロールの色で塗りつぶす
      b = new SolidBrush(System.Drawing.SystemColors.Control);
      g.FillRectangle(b, tabctrl.GetTabRect(e.Index));

      // 文字列描画属性
      StringFormat style = new StringFormat();
      style.Alignment = StringAlignment.Center;
      style.LineAlignment = StringAlignment.Center;

      g.DrawString(
          tabctrl.TabPages[e.Index].Text,
          tabctrl.Font,
          new SolidBrush(Color.Black),
          (RectangleF)tabctrl.GetTabRect(e.Index),
          style);

      //最後のタブの右隣の部分を塗りつぶす 
      if (e.Index == tabctrl.TabCount - 1)
      {
        // After the last tab is drawn, the strip from its right edge to the control's width, at
        // tab height, is filled as well. For example, if the last tab ends at x=150 and the
        // control is 300 wide, a 150-pixel-wide strip is painted.
        b = new SolidBrush(System.Drawing.SystemColors.Control);
        System.Drawing.Rectangle crt = tabctrl.GetTabRect(e.Index);
        // The strip lies outside the tab rectangle, so it is drawn through a separate Graphics
        // taken from the control's handle, which is disposed right after.
        Graphics gtrl = Graphics.FromHwnd(tabctrl.Handle);
        gtrl.FillRectangle(b, crt.Right, crt.Top,
                tabctrl.Width - crt.Right, crt.Height);
        gtrl.Dispose();
      }
    }
    #endregion
  }
}
