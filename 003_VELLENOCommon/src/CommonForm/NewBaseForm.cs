/*
 * Draws a borderless window's own frame from bitmap pieces and gives it custom minimize, maximize
 * and close buttons. Each paint first recomputes where every PartBase piece, the content panel
 * palCenter and the three buttons sit, using the current Width and Height, and then draws the
 * pieces. Maximize and restore are done by hand: the old bounds are saved in the _orgin fields,
 * and the private _formState flag records the mode instead of WindowState. A left-drag in the top
 * band moves the window through Win32 calls, a double-click toggles maximize, and a click on the
 * top-right piece opens a help dialog.
 */
using System;
using System.ComponentModel;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace VELLENO.Common.CommonForm
{
    public class NewBaseForm : Form
    {
        public NewBaseForm()
        {

            // Painting goes through an off-screen buffer and the separate background erase is
            // skipped, since OnPaint redraws the whole frame each time.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
            // Must run after InitializeComponent, because InitializeComponent creates b1, b2 and
            // b3 and InitParts loads their images.
            InitParts();
        }

        /// <summary>
        /// Top title band: two corner pieces keep their bitmap size, and a center piece fills the
        /// gap between them.
        /// </summary>
        PartBase partTopBG_Left;
        PartBase partTopBG_Right;
        PartBase partTopBG_Center;

        /// <summary>
        /// Frame lines along the four edges, plus a strip just above the bottom line; Calculate
        /// sizes all of them.
        /// </summary>
        PartBase partTopLine;
        PartBase partBottomLine;
        PartBase partLeftLine;
        PartBase partRightLine;
        PartBase partBottomSquare;

        /// <summary>
        /// Tracks the custom maximized state; minimizing through WindowState does not change it.
        /// </summary>
        FormWindowState _formState = FormWindowState.Normal;
        /// <summary>
        /// Bounds saved by MaxWindow and restored by NormalWindow.
        /// </summary>
        int _orginWidth;
        int _orginHeight;
        int _orginX;
        int _orginY;
        ucButton b3;
        ucButton b2;
        ucButton b1;

        protected override void OnPaint(PaintEventArgs e)
        {
            // Layout is recomputed before drawing, so the pieces follow any resize since the last
            // paint.
            Calculate();
            DrawBackground(e.Graphics);
            base.OnPaint(e);
        }

        private void InitParts()
        {
            this.partTopLine = new PartBase();
            this.partTopLine.BackgroundBitmap = Properties.Resources.HLine;

            this.partBottomLine = new PartBase();
            this.partBottomLine.BackgroundBitmap = Properties.Resources.HLine;

            this.partLeftLine = new PartBase();
            this.partLeftLine.BackgroundBitmap = Properties.Resources.VLine;

            this.partRightLine = new PartBase();
            this.partRightLine.BackgroundBitmap = Properties.Resources.VLine;

            this.partTopBG_Left = new PartBase();
            this.partTopBG_Left.BackgroundBitmap = Properties.Resources.topbg_left;

            this.partTopBG_Right = new PartBase();
            this.partTopBG_Right.BackgroundBitmap = Properties.Resources.topbg_Right21;

            this.partTopBG_Center = new PartBase();
            this.partTopBG_Center.BackgroundBitmap = Properties.Resources.topbg_Center;

            this.partBottomSquare = new PartBase();
            this.partBottomSquare.BackgroundBitmap = Properties.Resources.BottomMiddle;

            this.b1.ReadButtonImage(Properties.Resources.MinNormal, Properties.Resources.MinMove, Properties.Resources.MinDown);
            this.b2.ReadButtonImage(Properties.Resources.MaxNormal, Properties.Resources.MaxMove, Properties.Resources.MaxDown);
            this.b3.ReadButtonImage(Properties.Resources.CloseNormal, Properties.Resources.CloseMove, Properties.Resources.CloseDown);
        }

        /// <summary>
        /// Places each piece from the form's outer size and its bitmap's size. Edge lines span the
        /// full width or height, the top band sits under the top line, and palCenter fills the
        /// space left between the title band, the bottom strip and the side lines. For a 616-wide
        /// form with 1-pixel side lines and 100-pixel top corners, the center band gets 616 - 1 - 1
        /// - 100 - 100 = 414 pixels.
        /// </summary>
        private void Calculate()
        {
            this.partTopLine.X = 0;
            this.partTopLine.Y = 0;
            this.partTopLine.Height = partTopLine.BackgroundBitmap.Height;
            this.partTopLine.Width = this.Width;

            this.partBottomLine.X = 0;
            this.partBottomLine.Y = this.Height - this.partBottomLine.BackgroundBitmap.Height;
            this.partBottomLine.Height = this.partBottomLine.BackgroundBitmap.Height;
            this.partBottomLine.Width = this.Width;

            this.partLeftLine.X = 0;
            this.partLeftLine.Y = 0;
            this.partLeftLine.Height = this.Height;
            this.partLeftLine.Width = this.partLeftLine.BackgroundBitmap.Width;

            this.partRightLine.X = this.Width - this.partLeftLine.BackgroundBitmap.Width;
            this.partRightLine.Y = 0;
            this.partRightLine.Height = this.Height;
            this.partRightLine.Width = this.partRightLine.BackgroundBitmap.Width;

            this.partTopBG_Left.X = partLeftLine.Width;
            this.partTopBG_Left.Y = this.partTopLine.Height;
            this.partTopBG_Left.Height = this.partTopBG_Left.BackgroundBitmap.Height;
            this.partTopBG_Left.Width = this.partTopBG_Left.BackgroundBitmap.Width;

            this.partTopBG_Right.X = this.partRightLine.X - this.partTopBG_Right.BackgroundBitmap.Width;
            this.partTopBG_Right.Y = this.partTopLine.Height;
            this.partTopBG_Right.Height = this.partTopBG_Right.BackgroundBitmap.Height;
            this.partTopBG_Right.Width = this.partTopBG_Right.BackgroundBitmap.Width;

            this.partTopBG_Center.X = partTopBG_Left.X + partTopBG_Left.Width;
            this.partTopBG_Center.Y = this.partTopLine.Height;
            this.partTopBG_Center.Height = this.partTopBG_Center.BackgroundBitmap.Height;
            // This width reaches zero or below on narrow forms; DrawBackground then skips the
            // piece.
            this.partTopBG_Center.Width = this.Width - this.partLeftLine.Width - this.partRightLine.Width - this.partTopBG_Left.Width - this.partTopBG_Right.Width;

            this.partBottomSquare.X = this.partLeftLine.Width;
            this.partBottomSquare.Y = this.Height - this.partBottomLine.Height - this.partBottomSquare.BackgroundBitmap.Height;
            this.partBottomSquare.Height = this.partBottomSquare.BackgroundBitmap.Height;
            this.partBottomSquare.Width = this.Width - this.partLeftLine.Width - this.partRightLine.Width;

            this.palCenter.Top = this.partTopBG_Left.Y + this.partTopBG_Left.Height;
            this.palCenter.Left = this.partLeftLine.Width;
            this.palCenter.Height = Height - this.partTopLine.Height - this.partTopBG_Left.Height - this.partBottomSquare.Height - this.partBottomLine.Height;
            this.palCenter.Width = Width - this.partLeftLine.Width - this.partRightLine.Width;

            // The buttons are laid out right to left, starting 50 pixels short of the right edge,
            // and each overlaps its neighbour by one pixel. With Width 616 and the designer width
            // of 84, b3.Left is 566, b2.Left is 483 and b1.Left is 400.
            this.b3.Top = this.partTopLine.Height;
            this.b3.Left = this.Width - 50;
            this.b2.Top = this.b3.Top;
            this.b2.Left = this.b3.Left - this.b2.Width + 1;
            this.b1.Top = this.b3.Top;
            this.b1.Left = this.b2.Left - this.b1.Width + 1;
        }

        private void DrawBackground(Graphics g)
        {
            // High-quality settings for the scaled and tiled bitmaps drawn below.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;

            ImageAttributes attr = new ImageAttributes();
            // With TileFlipXY, DrawSelf repeats the bitmap, mirroring each tile, when a piece is
            // larger than its image, instead of stretching it.
            attr.SetWrapMode(WrapMode.TileFlipXY);

            this.partTopLine.DrawSelf(g, attr);
            this.partBottomLine.DrawSelf(g, attr);
            this.partLeftLine.DrawSelf(g, attr);
            this.partRightLine.DrawSelf(g, attr);


            // Corner pieces are drawn without attributes, so DrawSelf scales their bitmap to the
            // piece rectangle.
            this.partTopBG_Left.DrawSelf(g, null);
            this.partTopBG_Right.DrawSelf(g, null);

            if (this.partTopBG_Center.Width > 0)
            {
                this.partTopBG_Center.DrawSelf(g, attr);
            }

            this.partBottomSquare.DrawSelf(g, attr);


            // A new ImageAttributes is created and released on every paint.
            attr.Dispose();
        }

        private void NewBaseForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag on a window that is not custom-maximized can start a move.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && this._formState != FormWindowState.Maximized)
            {
                // The move starts only while e.Y is less than partTopBG_Left.X plus
                // partTopBG_Left.Height.
                if (e.Y < this.partTopBG_Left.X + this.partTopBG_Left.Height)
                {
                    // Mouse capture is released first, then message 274 (WM_SYSCOMMAND) goes to
                    // this window's handle with command value 61449.
                    NewBaseFormWin32.ReleaseCapture();
                    NewBaseFormWin32.SendMessage(this.Handle, 274, 61449, 0);
                }
                else { }
            }
        }

        /// <summary>
        /// Chooses maximize or restore from _formState, not from WindowState; virtual, so derived
        /// forms can replace it.
        /// </summary>
        protected virtual void maxButton_Click(object sender, EventArgs e)
        {
            if (this._formState == FormWindowState.Normal)
            {
                MaxWindow();
            }

            else
            {
                NormalWindow();
            }
        }

        protected virtual void minButton_Click(object sender, EventArgs e)
        {
            // Uses the standard minimized state and leaves _formState unchanged, so after a
            // restore the max button keeps its earlier mode.
            this.WindowState = FormWindowState.Minimized;
        }

        protected virtual void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void NormalWindow()
        {
            // Queues a full repaint so that Calculate lays the frame out again for the restored
            // bounds.
            this.Invalidate();

            this.Left = this._orginX;
            this.Top = this._orginY;

            this.Width = this._orginWidth;
            this.Height = this._orginHeight;

            this._formState = FormWindowState.Normal;
        }

        private void MaxWindow()
        {
            this.Invalidate();

            // The current bounds are saved before resizing so that NormalWindow can put the window
            // back.
            this._orginHeight = this.Height;
            this._orginWidth = this.Width;
            this._orginX = this.Location.X;
            this._orginY = this.Location.Y;

            // The window is made 4 pixels larger than the primary screen's working area and moved
            // to (-1, -1). It therefore overhangs that area by 1 pixel at the left and top and by
            // 3 at the right and bottom.
            this.Width = Screen.PrimaryScreen.WorkingArea.Width + 4;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height + 4;
            this.Top = -1;
            this.Left = -1;
            _formState = FormWindowState.Maximized;
        }

        private void NewBaseForm_DoubleClick(object sender, EventArgs e)
        {
            // Passes a null sender and null args, so any override of maxButton_Click must accept
            // both.
            maxButton_Click(null, null);
        }

        private void NewBaseForm_Click(object sender, EventArgs e)
        {
            // Control.MousePosition is read when the Click event is handled and then mapped to
            // client coordinates.
            Point tempPoint = this.PointToClient(Control.MousePosition);
            // The comparisons are strict, so a click exactly on the piece's border does not count.
            if (tempPoint.X > partTopBG_Right.X && tempPoint.X < partTopBG_Right.X + partTopBG_Right.Width &&
                   tempPoint.Y > partTopBG_Right.Y && tempPoint.Y < partTopBG_Right.Y + partTopBG_Right.Height)
            {

                // The help form is shown modally and blocks this window until it closes.
                frmHelp frm = new frmHelp();
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Content area for derived forms; Calculate resizes it on every paint to the space inside
        /// the frame.
        /// </summary>
        protected System.Windows.Forms.Panel palCenter;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewBaseForm));
            this.palCenter = new System.Windows.Forms.Panel();
            this.b1 = new VELLENO.Common.CommonForm.ucButton();
            this.b2 = new VELLENO.Common.CommonForm.ucButton();
            this.b3 = new VELLENO.Common.CommonForm.ucButton();
            this.SuspendLayout();
            // 
            // palCenter
            // 
            this.palCenter.BackColor = System.Drawing.Color.White;
            this.palCenter.Location = new System.Drawing.Point(59, 125);
            this.palCenter.Name = "palCenter";
            this.palCenter.Size = new System.Drawing.Size(480, 171);
            this.palCenter.TabIndex = 4;
            // 
            // b1
            // 
            this.b1.BackColor = System.Drawing.Color.Transparent;
            this.b1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("b1.BackgroundImage")));
            this.b1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b1.DownImage = null;
            this.b1.Location = new System.Drawing.Point(287, 31);
            this.b1.MoveImage = null;
            this.b1.Name = "b1";
            this.b1.NormalImage = null;
            this.b1.Size = new System.Drawing.Size(84, 69);
            this.b1.TabIndex = 7;
            this.b1.Click += new System.EventHandler(this.minButton_Click);
            // 
            // b2
            // 
            this.b2.BackColor = System.Drawing.Color.Transparent;
            this.b2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("b2.BackgroundImage")));
            this.b2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b2.DownImage = null;
            this.b2.Location = new System.Drawing.Point(377, 31);
            this.b2.MoveImage = null;
            this.b2.Name = "b2";
            this.b2.NormalImage = null;
            this.b2.Size = new System.Drawing.Size(84, 69);
            this.b2.TabIndex = 6;
            this.b2.Click += new System.EventHandler(this.maxButton_Click);
            // 
            // b3
            // 
            this.b3.BackColor = System.Drawing.Color.Transparent;
            this.b3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("b3.BackgroundImage")));
            this.b3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b3.DownImage = null;
            this.b3.Location = new System.Drawing.Point(477, 31);
            this.b3.MoveImage = null;
            this.b3.Name = "b3";
            this.b3.NormalImage = null;
            this.b3.Size = new System.Drawing.Size(84, 69);
            this.b3.TabIndex = 5;
            this.b3.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // NewBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 320);
            this.Controls.Add(this.b1);
            this.Controls.Add(this.b2);
            this.Controls.Add(this.b3);
            this.Controls.Add(this.palCenter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewBaseForm";
            this.DoubleClick += new System.EventHandler(this.NewBaseForm_DoubleClick);
            this.Click += new System.EventHandler(this.NewBaseForm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NewBaseForm_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
