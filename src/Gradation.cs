/*
 * Draws a vertical linear gradient into a new bitmap of the given size, from a packed RGB integer
 * at the top to a Color at the bottom. The graphics' VisibleClipBounds covers the whole bitmap, so
 * the brush spans its full height, and the caller owns the returned Bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace _050Plus
{
    /// <summary>
    /// 背景クラス
    /// </summary>
    class Gradation
    {
        // 色指定で上から下までの色味が異なるイメージの作成
        public static  Bitmap CreateGradation(int startColor, Color endColor, int width, int height)
    	{
    	         //ビットマップサイズを作成
            Bitmap image = new Bitmap(width, height);
           //ビットマップの上に描画するためのグラフィックを作成
            Graphics graphics = Graphics.FromImage(image);
     
            // startColor is read as 0xRRGGBB. For example, 0x336699 formats as "336699" and splits
            // into red 51, green 102 and blue 153, and the start color is fully opaque.
            string hex = string.Format("{0:X6}", startColor);
     
            int red = Convert.ToInt32(hex.Substring(0,2),16);
            int green = Convert.ToInt32(hex.Substring(2,2),16);
            int blue = Convert.ToInt32(hex.Substring(4,2),16);
            //色を定義
            LinearGradientBrush brush = new LinearGradientBrush(graphics.VisibleClipBounds, Color.FromArgb(red,green,blue), endColor, LinearGradientMode.Vertical);
            //ブラシを引く
            graphics.FillRectangle(brush, graphics.VisibleClipBounds);
     
            brush.Dispose();
            graphics.Dispose();
            return image;
        }
    }
}
