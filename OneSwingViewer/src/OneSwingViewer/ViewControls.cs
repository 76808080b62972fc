/*
 * WinForms subclasses used across the viewer UI. They cover a context menu that tracks whether it
 * is open, and ToolStripControlHost wrappers that put ButtonExt and TextBoxExt on tool and status
 * strips. Menu items carry extra data: parent control, index, keyword, GaijiTag or a search
 * condition. A renderer draws a menu item's text as HTML through HtmlDrawer when its GaijiTag is
 * set. Most constructors set AutoSize and CommonDef.FONT_MS_GHOTHIC.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;

namespace OneSwingViewer {
    /// <summary>
    /// IsOpened follows the menu's open state through OnOpened and OnClosed. Its setter is public,
    /// so callers can also change it directly.
    /// </summary>
    public class ContextMenuStripExt : ContextMenuStrip {
        // コンテキストメニュー表示状態
        private bool isOpened;
        /** setter/getter **/
        public bool IsOpened {
            get { return isOpened; }
            set { this.isOpened = value; }
        }
        public ContextMenuStripExt() {
            this.AutoSize = true;
            this.Font = CommonDef.FONT_MS_GHOTHIC;
        }
        protected override void OnOpened(System.EventArgs e) {
            // The flag is set before base raises Opened, so handlers already see true.
            isOpened = true;
            base.OnOpened(e);
        }
        protected override void OnClosed(ToolStripDropDownClosedEventArgs e) {
            // Likewise, the flag is cleared before Closed handlers run.
            isOpened = false;
            base.OnClosed(e);
        }
    }
    public class ToolStripExt : ToolStrip {
        private Point defaultLocation;
        private bool isShowDefault;
        public Point DefaultLocation {
            get { return defaultLocation; }
            set { this.defaultLocation = value; }
        }
        public bool IsShowDefault {
            get { return isShowDefault; }
            set { this.isShowDefault = value; }
        }
        public void moveDefault() {
        }
        public void move(Point location) {
        }

    }
    /// <summary>
    /// This attribute lets the designer offer the item on both ToolStrip and StatusStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripButtonExt : ToolStripControlHost {
        /// <summary>
        /// The hosted ButtonExt is created here, so the casts of Control below hold for the
        /// object's lifetime.
        /// </summary>
        public ToolStripButtonExt()
            : base(new ButtonExt()) {
            // A transparent back colour lets the strip's own background show around the button.
            this.BackColor = Color.Transparent;
            ((ButtonExt)this.Control).Font = CommonDef.FONT_MS_GHOTHIC;
        }
        /// <summary>
        /// IsSelected reads and writes straight through to the hosted button.
        /// </summary>
        public bool IsSelected {
            get { return ((ButtonExt)this.Control).IsSelected; }
            set { ((ButtonExt)this.Control).IsSelected = value; }
        }
    }
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripTextBoxExt : ToolStripControlHost {
        /// <summary>
        /// Same pattern as the button host: the control is a TextBoxExt from construction, and
        /// IsShowDefault and GrpIndex forward to it.
        /// </summary>
        public ToolStripTextBoxExt()
            : base(new TextBoxExt()) {
            ((TextBoxExt)this.Control).Font = CommonDef.FONT_MS_GHOTHIC;
        }
        public bool IsShowDefault {
            get { return ((TextBoxExt)this.Control).IsShowDefault; }
            set { ((TextBoxExt)this.Control).IsShowDefault = value; }
        }
        public int GrpIndex {
            get { return ((TextBoxExt)this.Control).GrpIndex; }
            set { ((TextBoxExt)this.Control).GrpIndex = value; }
        }
    }
    /// <summary>
    /// The HtmlDrawer is created once per renderer and reused for every item drawn.
    /// </summary>
    public class CustomProfessionalRenderer : ToolStripProfessionalRenderer {
        private HtmlDrawer drawer = new HtmlDrawer();

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e) {
            // This direct cast requires every item drawn by this renderer to be a
            // ToolStripMenuItemExt. Any other item type throws InvalidCastException.
            ToolStripMenuItemExt tsmiExt = (ToolStripMenuItemExt)e.Item;
            // A null or empty GaijiTag falls back to normal text rendering.
            if (String.IsNullOrEmpty(tsmiExt.GaijiTag)) {
                base.OnRenderItemText(e);
                return;
            }
            Rectangle rect = e.TextRectangle;
            // The text box is moved down 2 pixels before drawing the HTML; a rectangle at Y 3 is
            // drawn at Y 5.
            rect.Y += 2;
            // The GaijiTag markup is drawn in place of Text, using the item's font, the system
            // window-text colour and the default string format.
            drawer.DrawHtml(tsmiExt.GaijiTag, e.TextFont, rect, e.Graphics, new SolidBrush(SystemColors.WindowText), StringFormat.GenericDefault, 0);
        }
    }
    ///---------------------------------------------------------------------
    /// <summary>
    ///     代替 ToolStripMenuItem
    /// </summary>
    /// <remarks>
    ///     2010/09/21      作成
    /// </remarks>
    ///---------------------------------------------------------------------
    public class ToolStripMenuItemExt : ToolStripMenuItem {

        /// <summary>
        /// These values are only stored here, for whoever handles the item.
        /// </summary>
        private Control parentCtrl;
        private int indexNo;
        private string keyWord;
        private string gaijiTag;
        public Control ParentCtrl {
            get { return parentCtrl; }
            set { this.parentCtrl = value; }
        }
        public int IndexNo {
            get { return indexNo; }
            set { this.indexNo = value; }
        }
        public string KeyWord {
            get { return keyWord; }
            set { this.keyWord = value; }
        }
        /// <summary>
        /// When GaijiTag is non-empty, CustomProfessionalRenderer draws it instead of the item's
        /// Text.
        /// </summary>
        public string GaijiTag {
            get { return gaijiTag; }
            set { this.gaijiTag = value; }
        }
        public ToolStripMenuItemExt() {
            this.AutoSize = true;
            // Text-only display, so no image is drawn beside the label.
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Font = CommonDef.FONT_MS_GHOTHIC;
        }
    }
    ///---------------------------------------------------------------------
    /// <summary>
    ///     ToolStripMenuItem
    /// </summary>
    /// <remarks>
    ///     2010/09/21      作成
    /// </remarks>
    ///---------------------------------------------------------------------
    public class TSMIExtForSrchCond : ToolStripMenuItem {
        /// <summary>
        /// Carries the search condition this menu entry stands for.
        /// </summary>
        private SearchCondInfo srchCond;
        public SearchCondInfo SrchCond {
            get { return srchCond; }
            set { this.srchCond = value; }
        }
        public TSMIExtForSrchCond() {
            this.AutoSize = true;
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Font = CommonDef.FONT_MS_GHOTHIC;
        }
    }
    public class ToolStripSeparatorExt : ToolStripSeparator {
        /// <summary>
        /// Only AutoSize is set; the separator keeps its default font.
        /// </summary>
        public ToolStripSeparatorExt() {
            this.AutoSize = true;
        }
    }
}
