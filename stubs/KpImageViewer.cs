/*
 * Stand-in for KaiwaProjects.KpImageViewer, the picture viewer Image_Form shows: a control that
 * draws the picture, zooms with the mouse wheel and pans while dragged. Only the members
 * Image_Form sets are here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace KaiwaProjects
{
	public class KpImageViewer : UserControl
	{
		private Image image;
		private float zoom = 1f;
		private Point offset;
		private Point dragStart;

		public KpImageViewer()
		{
			DoubleBuffered = true;
		}

		public bool GifAnimation { get; set; }

		public int Rotation { get; set; }

		public Image Image
		{
			get { return image; }
			set
			{
				image = value;
				zoom = 1f;
				offset = Point.Empty;
				Invalidate();
			}
		}

		public string ImagePath
		{
			set { Image = Image.FromFile(value); }
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (image != null)
				e.Graphics.DrawImage(image, offset.X, offset.Y, image.Width * zoom, image.Height * zoom);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			zoom = e.Delta > 0 ? zoom * 1.25f : zoom / 1.25f;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			dragStart = e.Location;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			offset.Offset(e.X - dragStart.X, e.Y - dragStart.Y);
			dragStart = e.Location;
			Invalidate();
		}
	}
}
