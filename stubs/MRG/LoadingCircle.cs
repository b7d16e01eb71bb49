// Stand-in for the MRG LoadingCircle control, which no registry serves: a busy indicator whose
// spokes turn on a timer while Active. Only the members the program's designer sets are here.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets { MacOSX, Firefox, IE7, Custom }

        private readonly Timer timer = new Timer();
        private int position;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                position = (position + 1) % Math.Max(1, NumberSpoke);
                Invalidate();
            };
        }

        public Color Color { get; set; } = Color.DarkGray;
        public int InnerCircleRadius { get; set; } = 5;
        public int OuterCircleRadius { get; set; } = 11;
        public int NumberSpoke { get; set; } = 12;
        public int SpokeThickness { get; set; } = 2;
        public StylePresets StylePreset { get; set; }

        /// <summary>
        /// Milliseconds between two steps of the spokes.
        /// </summary>
        public int RotationSpeed
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        public bool Active
        {
            get { return timer.Enabled; }
            set
            {
                timer.Enabled = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The spoke at the current position is drawn in full colour; the ones behind it fade.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            PointF center = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                double angle = 2 * Math.PI * i / NumberSpoke;
                int age = (position - i + NumberSpoke) % NumberSpoke;
                int alpha = Active ? 255 - age * 200 / NumberSpoke : 60;
                using (Pen pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen,
                        center.X + (float)(InnerCircleRadius * Math.Cos(angle)), center.Y + (float)(InnerCircleRadius * Math.Sin(angle)),
                        center.X + (float)(OuterCircleRadius * Math.Cos(angle)), center.Y + (float)(OuterCircleRadius * Math.Sin(angle)));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
