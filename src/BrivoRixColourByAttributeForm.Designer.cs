namespace BIMReview
{
    /// <summary>
    /// A Windows Form that creates a model .rep file to set the colour representation of the model by a user attribute.
    /// </summary>
    partial class BrivoRixColourByAttributeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrivoRixColourByAttributeForm));
            this.mAttributeComboBox = new System.Windows.Forms.ComboBox();
            this.mColourValueFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mResetButton = new System.Windows.Forms.Button();
            this.mInstructionLabel = new System.Windows.Forms.Label();
            this.mRefreshButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mAttributeComboBox
            // 
            this.mAttributeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mAttributeComboBox.FormattingEnabled = true;
            this.mAttributeComboBox.Location = new System.Drawing.Point(12, 32);
            this.mAttributeComboBox.Name = "mAttributeComboBox";
            this.mAttributeComboBox.Size = new System.Drawing.Size(320, 21);
            this.mAttributeComboBox.TabIndex = 0;
            this.mAttributeComboBox.SelectedIndexChanged += new System.EventHandler(this.AttributeComboBox_SelectedIndexChanged);
            // 
            // mColourValueFlowPanel
            // 
            this.mColourValueFlowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mColourValueFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mColourValueFlowPanel.Location = new System.Drawing.Point(12, 59);
            this.mColourValueFlowPanel.Name = "mColourValueFlowPanel";
            this.mColourValueFlowPanel.Size = new System.Drawing.Size(320, 202);
            this.mColourValueFlowPanel.TabIndex = 1;
            // 
            // mResetButton
            // 
            this.mResetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mResetButton.Location = new System.Drawing.Point(257, 267);
            this.mResetButton.Name = "mResetButton";
            this.mResetButton.Size = new System.Drawing.Size(75, 23);
            this.mResetButton.TabIndex = 2;
            this.mResetButton.Text = "Reset";
            this.mResetButton.UseVisualStyleBackColor = true;
            this.mResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // mInstructionLabel
            // 
            this.mInstructionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mInstructionLabel.Location = new System.Drawing.Point(12, 9);
            this.mInstructionLabel.Name = "mInstructionLabel";
            this.mInstructionLabel.Size = new System.Drawing.Size(320, 20);
            this.mInstructionLabel.TabIndex = 4;
            this.mInstructionLabel.Text = "Please choose the attribute you wish to colour the model by";
            // 
            // mRefreshButton
            // 
            this.mRefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mRefreshButton.Location = new System.Drawing.Point(176, 267);
            this.mRefreshButton.Name = "mRefreshButton";
            this.mRefreshButton.Size = new System.Drawing.Size(75, 23);
            this.mRefreshButton.TabIndex = 5;
            this.mRefreshButton.Text = "Refresh";
            this.mRefreshButton.UseVisualStyleBackColor = true;
            this.mRefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // BrivoRixColourByAttributeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 302);
            this.Controls.Add(this.mRefreshButton);
            this.Controls.Add(this.mInstructionLabel);
            this.Controls.Add(this.mResetButton);
            this.Controls.Add(this.mColourValueFlowPanel);
            this.Controls.Add(this.mAttributeComboBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 340);
            this.Name = "BrivoRixColourByAttributeForm";
            this.Text = "BRIVORIX Colour By Attribute";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox mAttributeComboBox;
        private System.Windows.Forms.FlowLayoutPanel mColourValueFlowPanel;
        private System.Windows.Forms.Button mResetButton;
        private System.Windows.Forms.Label mInstructionLabel;
        private System.Windows.Forms.Button mRefreshButton;
    }
}
