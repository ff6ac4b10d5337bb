using System.Windows.Forms;

namespace BIMReview
{
    /// <summary>
    /// A Windows Form that allows the user to input a new Tekla User property attribute set name
    /// </summary>
    public partial class NewPropertySetForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NewPropertySetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name of the Property Set inputted by the user
        /// </summary>
        public string PropertySetName => this.mNameTextBox.Text;
    }
}
