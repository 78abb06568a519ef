using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Rendering
{
    internal static class PaintHelpers
    {
        public static Color SteelBorder
        {
            get
            {
                return Color.FromArgb(127, 157, 185);
            }
        }

        public static Color SandBorder
        {
            get
            {
                return Color.FromArgb(201, 199, 186);
            }
        }

        public static Color NavyShade
        {
            get
            {
                return Color.FromArgb(28, 81, 128);
            }
        }
        public static Color ButtonFace
        {
            get
            {
                return Color.FromArgb(202, 200, 187);
            }
        }

        public static Color WindowSurface
        {
            get
            {
                return Color.FromArgb(236, 233, 216);
            }
        }
        public static Color ShadowShade
        {
            get
            {
                return Color.FromArgb(161, 161, 146);
            }
        }

        public static StringFormat CreateStringFormat(ContentAlignment contentAlignment)
        {
            if (!Enum.IsDefined(typeof(ContentAlignment), contentAlignment))
                throw new InvalidEnumArgumentException("contentAlignment", (int)contentAlignment, typeof(ContentAlignment));
            StringFormat strf = new StringFormat();
            switch (contentAlignment)
            {
                case ContentAlignment.MiddleCenter:
                    strf.LineAlignment = StringAlignment.Center;
                    strf.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleLeft:
                    strf.LineAlignment = StringAlignment.Center;
                    strf.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleRight:
                    strf.LineAlignment = StringAlignment.Center;
                    strf.Alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.TopCenter:
                    strf.LineAlignment = StringAlignment.Near;
                    strf.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopLeft:
                    strf.LineAlignment = StringAlignment.Near;
                    strf.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    strf.LineAlignment = StringAlignment.Near;
                    strf.Alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    strf.LineAlignment = StringAlignment.Far;
                    strf.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    strf.LineAlignment = StringAlignment.Far;
                    strf.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.BottomRight:
                    strf.LineAlignment = StringAlignment.Far;
                    strf.Alignment = StringAlignment.Far;
                    break;
            }
            return strf;
        }
        public static void DrawRoundedBorder(Graphics g, Pen pen, Rectangle rectangle, Size cornerSize)
        {
            var old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawLine(pen, rectangle.Left + cornerSize.Width / 2, rectangle.Top, rectangle.Right - cornerSize.Width / 2, rectangle.Top);
            g.DrawArc(pen, rectangle.Right - cornerSize.Width, rectangle.Top, cornerSize.Width, cornerSize.Height, 270, 90);
            g.DrawLine(pen, rectangle.Right, rectangle.Top + cornerSize.Height / 2, rectangle.Right, rectangle.Bottom - cornerSize.Height / 2);
            g.DrawArc(pen, rectangle.Right - cornerSize.Width, rectangle.Bottom - cornerSize.Height, cornerSize.Width, cornerSize.Height, 0, 90);
            g.DrawLine(pen, rectangle.Right - cornerSize.Width / 2, rectangle.Bottom, rectangle.Left + cornerSize.Width / 2, rectangle.Bottom);
            g.DrawArc(pen, rectangle.Left, rectangle.Bottom - cornerSize.Height, cornerSize.Width, cornerSize.Height, 90, 90);
            g.DrawLine(pen, rectangle.Left, rectangle.Bottom - cornerSize.Height / 2, rectangle.Left, rectangle.Top + cornerSize.Height / 2);
            g.DrawArc(pen, rectangle.Left, rectangle.Top, cornerSize.Width, cornerSize.Height, 180, 90);
            g.SmoothingMode = old;
        }

        public static void DrawLine(Graphics graphics, int x1, int y1, int x2, int y2)
        {
            System.Drawing.Pen pen;
            pen = new System.Drawing.Pen(Color.Silver, 0F);

            graphics.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>
        /// Draws a vertical line before an item.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rectangle"></param>
        public static void FillLeftEdge(Graphics graphics, Rectangle rectangle)
        {
            System.Drawing.Brush brush;
            brush = new System.Drawing.SolidBrush(Color.Gray);

            graphics.FillRectangle(brush, rectangle.X - 2, rectangle.Y, 2, rectangle.Height + 1);
        }
    }
}
