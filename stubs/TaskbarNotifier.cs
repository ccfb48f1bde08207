// Stand-in for the third-party TaskbarNotifier pop-up: a borderless topmost window at the bottom
// right of the screen that shows a title and a text on a bitmap for a while, with only the members
// that IE Proxy Switch calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace IE_Proxy_Switch
{
    public class TaskbarNotifier : Form
    {
        private readonly Timer timer = new Timer();
        private readonly Font titleFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
        private Image backgroundBitmap;
        private Image closeBitmap;
        private Color closeTransparent;
        private Point closeLocation;
        private string titleText = "";
        private string contentText = "";
        private Rectangle hovered = Rectangle.Empty;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            timer.Tick += new EventHandler(timer_Tick);
        }

        public bool CloseClickable { get; set; }
        public bool TitleClickable { get; set; }
        public bool ContentClickable { get; set; }
        public bool EnableSelectionRectangle { get; set; }
        public bool ReShowOnMouseOver { get; set; }
        public Rectangle TitleRectangle { get; set; }
        public Rectangle ContentRectangle { get; set; }

        public event EventHandler TitleClick;
        public event EventHandler ContentClick;

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private Rectangle CloseRectangle
        {
            get { return closeBitmap == null ? Rectangle.Empty : new Rectangle(closeLocation, closeBitmap.Size); }
        }

        /// <summary>
        /// The pop-up takes the size of image; pixels of the colour transparent are see-through.
        /// </summary>
        public void SetBackgroundBitmap(Image image, Color transparent)
        {
            backgroundBitmap = image;
            Size = image.Size;
            TransparencyKey = transparent;
        }

        public void SetCloseBitmap(Image image, Color transparent, Point location)
        {
            closeBitmap = image;
            closeTransparent = transparent;
            closeLocation = location;
        }

        /// <summary>
        /// Shows title and content for timeToShow + timeToStay ms, then hides. A Show while shown
        /// starts that time again with the new text.
        /// </summary>
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            titleText = title;
            contentText = content;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            timer.Stop();
            timer.Interval = timeToShow + timeToStay;
            timer.Start();
            Show();
            Invalidate();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (ReShowOnMouseOver && Visible && Bounds.Contains(Cursor.Position))
                return;
            timer.Stop();
            Hide();
        }

        // The clickable area under point, or an empty rectangle.
        private Rectangle ClickableAt(Point point)
        {
            if (CloseClickable && CloseRectangle.Contains(point))
                return CloseRectangle;
            if (TitleClickable && TitleRectangle.Contains(point))
                return TitleRectangle;
            if (ContentClickable && ContentRectangle.Contains(point))
                return ContentRectangle;
            return Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Rectangle under = EnableSelectionRectangle ? ClickableAt(e.Location) : Rectangle.Empty;
            if (under != hovered)
            {
                hovered = under;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovered = Rectangle.Empty;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Rectangle clicked = ClickableAt(e.Location);
            if (clicked == Rectangle.Empty)
                return;
            if (clicked == CloseRectangle)
            {
                timer.Stop();
                Hide();
            }
            else if (clicked == TitleRectangle)
            {
                if (TitleClick != null)
                    TitleClick(this, EventArgs.Empty);
            }
            else if (ContentClick != null)
                ContentClick(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (backgroundBitmap != null)
                g.DrawImage(backgroundBitmap, 0, 0, Width, Height);
            if (closeBitmap != null)
            {
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorKey(closeTransparent, closeTransparent);
                    g.DrawImage(closeBitmap, CloseRectangle, 0, 0, closeBitmap.Width, closeBitmap.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            TextRenderer.DrawText(g, titleText, titleFont, TitleRectangle, Color.Black, TextFormatFlags.WordBreak);
            TextRenderer.DrawText(g, contentText, Font, ContentRectangle, Color.Black, TextFormatFlags.WordBreak);
            if (hovered != Rectangle.Empty)
                g.DrawRectangle(Pens.Blue, hovered);
        }
    }
}
