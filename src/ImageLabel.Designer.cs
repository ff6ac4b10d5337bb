namespace BIMReview
{
    /// <summary>
    /// A custom Label User Control with an image next to it. Intended to show value and colour pairs.
    /// </summary>
    partial class ImageLabel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Label mLabel;
        private System.Windows.Forms.PictureBox mImageBox;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Each label is given its own swatch, which goes with it.
            if (disposing && mImageBox.Image != null)
            {
                mImageBox.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabel = new System.Windows.Forms.Label();
            this.mImageBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.mImageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabel
            // 
            this.mLabel.AutoSize = true;
            this.mLabel.Location = new System.Drawing.Point(26, 0);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(52, 13);
            this.mLabel.TabIndex = 0;
            this.mLabel.Text = "Text here";
            // 
            // mImageBox
            // 
            this.mImageBox.Location = new System.Drawing.Point(0, 0);
            this.mImageBox.Name = "mImageBox";
            this.mImageBox.Size = new System.Drawing.Size(20, 20);
            this.mImageBox.TabIndex = 1;
            this.mImageBox.TabStop = false;
            // 
            // ImageLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.mImageBox);
            this.Controls.Add(this.mLabel);
            this.Name = "ImageLabel";
            this.Size = new System.Drawing.Size(80, 23);
            ((System.ComponentModel.ISupportInitialize)(this.mImageBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
