using System;
using System.Windows.Forms;

namespace OneSwingViewer
{
    /// <summary>
    /// フォーカス枠無しのボタンコントローラ
    /// </summary>
    public class ButtonExtWithoutFocusQue : Button
    {
        /// <summary>クリックフラグ</summary>
        private bool isClick = false;

        /// <summary>
        /// フォーカス枠表示を抑制する（フォーカス枠非表示）
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // Returning false keeps Windows Forms from drawing the dotted focus rectangle.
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
        /// クリックイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Raise Click only once per press. The flag is cleared on key or mouse press and
            // release, so a double click does not raise it twice.
            if (!isClick)
            {
                base.OnClick(e);
                isClick = true;
            }
        }



        /// <summary>
        /// KeyDown
        /// </summary>
        /// <param name="kevent"></param>
        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // A new key press allows the next click.
            isClick = false;

            base.OnKeyDown(kevent);
        }



        /// <summary>
        /// MouseDown
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // A new mouse press allows the next click.
            isClick = false;

            base.OnMouseDown(mevent);
        }



        /// <summary>
        /// KeyUp
        /// </summary>
        /// <param name="kevent"></param>
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            base.OnKeyUp(kevent);

            // Releasing a key allows the next click.
            isClick = false;
        }



        /// <summary>
        /// MouseUp
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            // Releasing the mouse allows the next click.
            isClick = false;
        }
    }
}
