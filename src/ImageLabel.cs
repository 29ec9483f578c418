/*
 * A clickable image label that draws images[state] at its origin with its Text in tan on top.
 * Pressing sets state 1 so the pressed image shows, and releasing returns it to 0; each change
 * repaints. The text position is worked out on every paint from the alignment settings and the
 * size of images[0]. Images must hold at least two images before the first paint or press.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Sudoku
{
    public class ImageLabel : Control
    {
        //this thing shows the button and gets pressed
        public enum VerticalAlignment : int { Top, Middle, Bottom };
        public enum HorizontalAlignment : int { Left, Center, Right };
        /// <summary>
        /// One static font shared by every label.
        /// </summary>
        public static Font LabelFont = new Font(FontFamily.GenericSerif, 9.0f, FontStyle.Bold);

        /// <summary>
        /// Index into images: 0 for released, 1 for pressed.
        /// </summary>
        private byte state;
        private Image[] images = null;
        /// <summary>
        /// Kept between paints; Top and Left leave the value as it was, which is 0 until another
        /// alignment sets it.
        /// </summary>
        private float textX;
        private float textY;
        private VerticalAlignment verticalAlignment;
        private HorizontalAlignment horizontalAlignment;

        public ImageLabel()
            : base()
        {
            verticalAlignment = VerticalAlignment.Middle;
            horizontalAlignment = HorizontalAlignment.Center;
            state = 0;
        }

        /// <summary>
        /// The released and pressed images.
        /// </summary>
        public Image[] Images
        {
            get { return images; }
            set { images = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.DrawImage(images[state], 0, 0);

            SizeF sizef = g.MeasureString(Text, ImageLabel.LabelFont);

            switch (verticalAlignment)
            {
                case VerticalAlignment.Middle:
                    // The text is centred on the first image's height: an image 40 tall and text
                    // 14 tall put the text at y 13.
                    textY = (images[0].Height - sizef.Height) / 2;
                    break;
                case VerticalAlignment.Bottom:
                    textY = images[0].Height - sizef.Height;
                    break;
                case VerticalAlignment.Top:
                    break;
            }
            switch (horizontalAlignment)
            {
                case HorizontalAlignment.Center:
                    // The text is centred on the first image's width, so both images should share
                    // a size.
                    textX = (images[0].Width - sizef.Width) / 2;
                    break;
                case HorizontalAlignment.Right:
                    textX = images[0].Width - sizef.Width;
                    break;
                case HorizontalAlignment.Left:
                    break;
            }

            SolidBrush solidBrush = new SolidBrush(Color.FromArgb(222, 195, 156));
            
            g.DrawString(Text, ImageLabel.LabelFont, solidBrush, textX, textY);
            solidBrush.Dispose();

            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            state = 1;
            base.OnMouseDown(e);
            // Invalidate comes after the base handler, so the pressed image is drawn on the next
            // paint.
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            state = 0;
            base.OnMouseUp(e);
            Invalidate();
        }
    }
}
