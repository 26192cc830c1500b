/*
 * Swaps the background image as the mouse moves. The move image shows on enter and on release, the
 * down image while the button is pressed, and the normal image on leave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELLENO.Common.CommonForm
{
    /// <summary>
    /// 图片按钮：常态、鼠标经过、按下三种图片
    /// </summary>
    public class ucButton : UserControl
    {
        public Image NormalImage { get; set; }
        public Image MoveImage { get; set; }
        public Image DownImage { get; set; }

        public void ReadButtonImage(Image Normal, Image Move, Image Down)
        {
            this.NormalImage = Normal;
            this.MoveImage = Move;
            this.DownImage = Down;
            // Only this method shows the normal image at once; setting the properties alone
            // changes nothing until the next mouse event.
            this.BackgroundImage = Normal;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.BackgroundImage = MoveImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.BackgroundImage = NormalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.BackgroundImage = DownImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // After a click the pointer is still over the control, so the image returns to the
            // move image, not the normal one.
            this.BackgroundImage = MoveImage;
            base.OnMouseUp(e);
        }
    }
}
