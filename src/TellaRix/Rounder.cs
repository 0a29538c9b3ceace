/*
 * Draws outlines for rounded panels and tabbed pages with GDI+ paths. Each method builds a closed
 * GraphicsPath, strokes it at once on the given Graphics, and returns the path, which the caller
 * then owns and disposes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TellaRix
{
    public static class Rounder
    {
        /// <summary>
        /// Bit flags; combine them with | to round several corners, e.g. TopLeft | BottomRight = 9,
        /// while All = 15 sets every bit.
        /// </summary>
        public enum Corners
        {
            None = 0,
            TopLeft = 1,
            TopRight = 2,
            BottomLeft = 4,
            BottomRight = 8,
            All = 15
        }
        /// <summary>
        /// Each selected corner becomes a quarter arc in a 20x20 box, i.e. radius 10, and an
        /// unselected corner gets a straight line instead. GraphicsPath joins consecutive segments,
        /// and CloseFigure closes the last gap.
        /// </summary>
        public static GraphicsPath GetRect(Corners Crnr,int Width,int Height,Graphics G,Brush Brsh,float BWidth)
        {
            GraphicsPath pth = new GraphicsPath();
            pth.StartFigure();
            if(Crnr.HasFlag(Corners.TopLeft))
                pth.AddArc(0, 0, 20, 20, 180, 90);
            else
                pth.AddLine(0, 0, Width-20, 0);
            if(Crnr.HasFlag(Corners.TopRight))
                pth.AddArc(Width- 20, 0, 20, 20, 270, 90);
            else
                pth.AddLine(Width, 0, Width, Height-20);
            if(Crnr.HasFlag(Corners.BottomRight))
                pth.AddArc(Width - 20, Height - 20, 20, 20, 0, 90);
            else
                pth.AddLine(Width,Height,20,Height);
            if(Crnr.HasFlag(Corners.BottomLeft))
                pth.AddArc(0, Height - 20, 20, 20, 90, 90);
            else
                pth.AddLine(0, Height, 0, 20);
            pth.CloseFigure();
            using (Pen pn = new Pen(Brsh, BWidth))
                G.DrawPath(pn, pth);
            return pth;
        }
        public static GraphicsPath CreateTab(Panel Pnl,Graphics G, int Index, int PageWidth,int PageHeight, int TabWidth, int TabHeight, Color BColor, int BWidth,string Text)
        {
            GraphicsPath pth = new GraphicsPath();
            // d is the horizontal half-width of the tab's slanted left edge.
            int d=7;
            //ابتدا اندازه پنل را تغییر می دهیم
            Pnl.Width = PageWidth;
            Pnl.Height = PageHeight;
            
            //مرز برگه
            pth.StartFigure();
            // Index counts tabs from the right edge, starting at 1. E.g. with PageWidth 400,
            // TabWidth 80 and Index 2, the outline runs along TabHeight to 233, slants up to 247,
            // runs along the top to 320, drops to TabHeight and continues to 400, then goes around
            // the page body.
            pth.AddLine(0, TabHeight, PageWidth-Index*TabWidth-d, TabHeight);
            pth.AddLine(PageWidth - Index * TabWidth - d, TabHeight, PageWidth - Index * TabWidth + d, 0);
            pth.AddLine(PageWidth - Index * TabWidth + d, 0, PageWidth - (Index - 1) * TabWidth,0);
            pth.AddLine(PageWidth - (Index - 1) * TabWidth, 0, PageWidth - (Index - 1) * TabWidth, TabHeight);
            pth.AddLine(PageWidth - (Index - 1) * TabWidth, TabHeight, PageWidth, TabHeight);
            pth.AddLine(PageWidth, TabHeight,PageWidth, PageHeight);
            pth.AddLine(PageWidth,PageHeight,0,PageHeight);
            pth.CloseFigure();
            // The label is drawn in 12-point Arial, starting 15 pixels right of the tab's slot
            // start, which is 255 in the example above.
            using (SolidBrush sb = new SolidBrush(BColor))
            using (Pen pn = new Pen(sb, BWidth))
                G.DrawPath(pn, pth);
            //نام
            using (FontFamily ff = new FontFamily("arial"))
            using (Font fnt = new Font(ff, 12))
                G.DrawString(Text, fnt, Brushes.Black, new Point(PageWidth - Index * TabWidth + 15, 3));

            return pth;
        }
    }
}
