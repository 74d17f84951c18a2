/*
 * A Panel whose Region is rebuilt into a rounded rectangle on every size change. At run time the
 * control is clipped to rounded corners, but in the designer it stays rectangular.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace _050Plus
{
    class CustomPanelCorners : Panel
    {
        protected override void  OnSizeChanged(EventArgs e)
        {
            if (!DesignMode)
            {
                // 丸角の半径(楕円の縦横の長さ)
                Rectangle clientRectangle = ClientRectangle;
                // Each corner is a quarter of a 40×40 ellipse, which gives a 20-pixel radius.
                int ellipseWidthSize  = 40;
                int ellipseHeightSize = 40;

                using(GraphicsPath graphics = new GraphicsPath())
	            {
                    // The arcs run clockwise, starting from the top of the top-right corner at
                    // 270°, then bottom-right, bottom-left and top-left. AddArc joins each arc to
                    // the next with a straight edge, and CloseFigure adds the last edge.
                    graphics.StartFigure();
                    // 上
                    graphics.AddArc(clientRectangle.Right - ellipseWidthSize, clientRectangle.Top, ellipseWidthSize, ellipseHeightSize, 270, 90);
                    // 下
                    graphics.AddArc(clientRectangle.Right  - ellipseWidthSize, clientRectangle.Bottom - ellipseHeightSize, ellipseWidthSize, ellipseHeightSize, 0, 90);
                    graphics.AddArc(clientRectangle.Left,   clientRectangle.Bottom - ellipseHeightSize, ellipseWidthSize, ellipseHeightSize, 90, 90);
                    // 上
                    graphics.AddArc(clientRectangle.Left, clientRectangle.Top, ellipseWidthSize, ellipseHeightSize, 180, 90);
                    graphics.CloseFigure();

                    this.Region = new System.Drawing.Region(graphics);
                }
            }

            // The base call comes after the Region is assigned, so SizeChanged handlers already
            // see the new shape.
            base.OnSizeChanged(e);
        }
    }
}
