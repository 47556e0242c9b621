/*
 * Shows a picture in a modal window of the given width and height, from either a file path or an
 * in-memory Bitmap, and appends a zoom-and-drag hint to the title.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElriRex.View
{
    public partial class Image_Form : Form
    {
        public Image_Form()
        {
            InitializeComponent();          
        }

        /*
         * width  窗口宽度（默认1080）
         * height 窗口高度（默认720）
         */
        public bool show_pic(string title, string path, int width = 1080, int height = 720)
        {
            this.Width = width;
            this.Height = height;
            this.Text = title + "    （鼠标滚轮放大，可拖动）";

            kpImageViewer1.ImagePath = path;

            // ShowDialog blocks until the window closes, so the method returns only afterwards,
            // and it always returns true.
            this.ShowDialog();

            return true;
        }

        /*
         * width  窗口宽度（默认1080）
         * height 窗口高度（默认720）
         */
        public bool show_pic(string title, Bitmap img, int width = 1080, int height = 720)
        {
            this.Width = width;
            this.Height = height;
            this.Text = title + "    （鼠标滚轮放大，可拖动）";

            kpImageViewer1.Image = img;

            this.ShowDialog();

            return true;
        }
    }
}
