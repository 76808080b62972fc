/*
 * Flat, borderless button drawn entirely by its Image. The image is swapped between three named
 * images fetched from ResourceControl: a focus image while focused, a select image while the left
 * mouse button is down or IsSelected is true, and a default image otherwise. Focus changes, mouse
 * press and release, the IsSelected setter, and the opening and closing of an attached context
 * menu each choose the image again. Tab-link focus movement and click filtering come from
 * ButtonBase.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace OneSwingViewer
{
    /// <summary>
    /// ボタンコントローラ
    /// Tabキー制御可能
    /// </summary>
    public class ButtonExt : ButtonBase
    {
        /// <summary>ボタン背景（未フォーカス時／マウスダウン未）</summary>
        public const string BUTTON_L_DEFAULT = "button_L_default";

        /// <summary>ボタン背景（未フォーカス時／マウスダウン中）</summary>
        public const string BUTTON_L_SELECT = "button_L_select";

        /// <summary>ボタン背景（未フォーカス時／マウスダウン未）</summary>
        private string defaultImgName = "button_default";

        /// <summary>ボタン背景（マウスダウン中）</summary>
        private string selectImgName = "button_select";

        /// <summary>ボタン背景（フォーカス時）</summary>
        private string focusImgName = "button_focus";

        /// <summary>押下選択フラグ</summary>
        private bool isSelected = false;



        /// <summary>
        /// ボタン背景（未フォーカス時／マウスダウン無）
        /// </summary>
        public string DefaultImgName
        {
            get
            {
                return defaultImgName;
            }
            set
            {
                this.defaultImgName = value;
            }
        }



        /// <summary>
        /// ボタン背景（未フォーカス時／マウスダウン有）
        /// </summary>
        public string SelectImgName
        {
            get
            {
                return selectImgName;
            }
            set
            {
                this.selectImgName = value;
            }
        }



        /// <summary>
        /// ボタン背景（フォーカス時）
        /// </summary>
        public string FocusImgName
        {
            get
            {
                return focusImgName;
            }
            set
            {
                this.focusImgName = value;
            }
        }



        /// <summary>
        /// 押下選択フラグ
        /// trueの場合、選択画像パターンを表示
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                // Setting the flag redraws at once with the select or default image. It does not
                // check focus, so a focused button shows the non-focus image until focus changes.
                this.isSelected = value;

                // 画像取得処理
                defaultImg(this, EventArgs.Empty);
            }
        }



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ButtonExt()
        {
            // ボタン枠統一
            this.FlatStyle = FlatStyle.Flat;
            // A zero border and transparent hover and press colours leave only the Image visible,
            // so the image swaps below are the only visual feedback.
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.BackColor = Color.Transparent;

            // フォーカス変更時のイベント処理を追加
            this.GotFocus += new EventHandler(focusImg);
            // Both focus events share one handler, which reads Focused to tell a gain from a loss.
            this.LostFocus += new EventHandler(focusImg);

            // マウスダウン時のイベント処理を追加
            this.MouseDown += new MouseEventHandler(mouseDownImg);
            // The mouse handlers react only when the left button is involved; right or middle
            // presses leave the image unchanged.
            this.MouseUp += new MouseEventHandler(mouseUpImg);

            // The first image uses the default name as it is at construction. Changing
            // DefaultImgName later takes effect only at the next event that reloads the image.
            Image = ResourceControl.getInstance().getImg(defaultImgName);
        }



        /// <summary>
        /// フォーカス枠表示を抑制する（フォーカス枠非表示）
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // No dotted focus rectangle is drawn; the focus image shows focus instead.
                return false;
            }
        }



        /// <summary>
        /// キーボード枠表示を抑制する（フォーカス枠非表示）
        /// </summary>
        protected override bool ShowKeyboardCues
        {
            get
            {
                return false;
            }
        }



        /// <summary>
        /// コンテキストメニュー（ドロップダウンメニュー）設定メソッド
        /// </summary>
        public void setContextMenuStrip(ContextMenuStrip menu)
        {
            // menu must not be null, because its events are subscribed straight after assignment.
            // Each call adds another pair of handlers to the menu passed in.
            this.ContextMenuStrip = menu;
            this.ContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuStrip_Closed);
            this.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
        }



        /// <summary>
        /// 選択時のフラグ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenuStrip_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Keeps the select image shown while the menu is open.
            this.IsSelected = true;
        }



        /// <summary>
        /// 解放時のフラグ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenuStrip_Closed(Object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Returns to the default image once the menu closes, whatever closed it.
            this.IsSelected = false;
        }



        /// <summary>
        /// デフォルト時の画像表示制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultImg(System.Object sender, System.EventArgs e)
        {
            if (isSelected == true)
            {
                Image = ResourceControl.getInstance().getImg(selectImgName);
            }
            else
            {
                Image = ResourceControl.getInstance().getImg(defaultImgName);
            }
        }



        /// <summary>
        /// フォーカス時の画像表示制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void focusImg(object sender, EventArgs e)
        {
            // Focused is read when the event fires. On LostFocus it is false, so the image falls
            // back to select or default according to isSelected.
            if (this.Focused)
            {
                Image = ResourceControl.getInstance().getImg(focusImgName);
            }
            else
            {
                defaultImg(sender, e);
            }
        }



        /// <summary>
        /// マウス押下時の画像表示制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mouseDownImg(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A bit test, so any press that includes the left button counts.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Image = ResourceControl.getInstance().getImg(selectImgName);
            }
        }



        /// <summary>
        /// マウス解放時の画像表示制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mouseUpImg(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // After release, the image follows isSelected alone, so a button whose menu is
                // still open keeps the select image.
                if (isSelected == true)
                {
                    Image = ResourceControl.getInstance().getImg(selectImgName);
                }
                else
                {
                    Image = ResourceControl.getInstance().getImg(defaultImgName);
                }
            }
        }
    }
}
