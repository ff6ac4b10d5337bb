using System.Drawing;
using System.Windows.Forms;

namespace BIMReview
{
    /// <summary>
    /// A custom Label User Control with an image next to it. Intended to show value and colour pairs.
    /// </summary>
    public partial class ImageLabel : UserControl
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ImageLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Text value to show next to the image.</param>
        /// <param name="image">Image to show</param>
        public ImageLabel(string text, Image image) : this()
        {
            // The 16 by 16 swatch fits inside the 20 by 20 picture box; the label text starts at x
            // 26 beside it.
            this.mImageBox.Image = image;
            this.mLabel.Text = text;
        }
    }
}
