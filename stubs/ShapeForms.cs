// Stand-in for the commercial shaped-form library Alvas.Windows.Forms.ShapeForms: a bitmap control shaped by
// its pixels other than TransparentColor, and a component giving a form the shapes of such controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Alvas.Windows.Forms.ShapeForms
{
    public class BitmapRegion : Control
    {
        Bitmap bitmap;
        Color transparentColor = Color.Magenta;
        Region shape;

        public Bitmap Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; Changed(); }
        }

        public CombineMode CombineMode { get; set; } = CombineMode.Union;
        public bool Dragable { get; set; }

        public Color TransparentColor
        {
            get { return transparentColor; }
            set { transparentColor = value; Changed(); }
        }

        // The shape in the control's own coordinates (null without a bitmap), built when first needed.
        internal Region Shape
        {
            get
            {
                if (shape == null && bitmap != null)
                    shape = BuildShape(bitmap, transparentColor);
                return shape;
            }
        }

        void Changed()
        {
            if (shape != null)
                shape.Dispose();
            shape = null;
            if (IsHandleCreated)
                ApplyShape();
            Invalidate();
        }

        void ApplyShape()
        {
            Region = Shape == null ? null : Shape.Clone();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyShape();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (bitmap != null)
                e.Graphics.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
            base.OnPaint(e);
        }

        // Rows of runs of non-transparent pixels (colour compared without alpha).
        static Region BuildShape(Bitmap bmp, Color transparent)
        {
            int w = bmp.Width, h = bmp.Height;
            int[] px = new int[w * h];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < h; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, px, y * w, w);
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            int key = transparent.ToArgb() & 0xFFFFFF;
            using (GraphicsPath path = new GraphicsPath())
            {
                for (int y = 0; y < h; y++)
                {
                    int row = y * w;
                    for (int x = 0; x < w; x++)
                    {
                        if ((px[row + x] & 0xFFFFFF) == key)
                            continue;
                        int start = x;
                        while (x < w && (px[row + x] & 0xFFFFFF) != key)
                            x++;
                        path.AddRectangle(new Rectangle(start, y, x - start, 1));
                    }
                }
                return new Region(path);
            }
        }
    }

    public class RegionManager : Component
    {
        Form form;
        bool active;

        public Form Form
        {
            get { return form; }
            set { form = value; Apply(); }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; Apply(); }
        }

        void Apply()
        {
            if (form == null)
                return;
            if (!active)
            {
                form.Region = null;
                return;
            }
            Region r = new Region();
            r.MakeEmpty();
            foreach (Control c in form.Controls)
            {
                BitmapRegion b = c as BitmapRegion;
                if (b == null || b.Shape == null)
                    continue;
                using (Region s = b.Shape.Clone())
                {
                    s.Translate(b.Left, b.Top);
                    switch (b.CombineMode)
                    {
                        case CombineMode.Replace: r.MakeEmpty(); r.Union(s); break;
                        case CombineMode.Intersect: r.Intersect(s); break;
                        case CombineMode.Xor: r.Xor(s); break;
                        case CombineMode.Exclude: r.Exclude(s); break;
                        case CombineMode.Complement: r.Complement(s); break;
                        default: r.Union(s); break;
                    }
                }
            }
            form.Region = r;
        }
    }
}
