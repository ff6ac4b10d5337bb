namespace BIMReview
{
    /// <summary>
    /// A Windows Form that shows the attributes of a property set for the objects selected in the model.
    /// </summary>
    partial class BrivoRixQuickEnquireForm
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
            this.mPropertySetCombo = new System.Windows.Forms.ComboBox();
            this.mPropertySetsButton = new System.Windows.Forms.Button();
            this.mAttributeListView = new System.Windows.Forms.ListView();
            this.mObjectColumn = new System.Windows.Forms.ColumnHeader();
            this.mAttributeColumn = new System.Windows.Forms.ColumnHeader();
            this.mValueColumn = new System.Windows.Forms.ColumnHeader();
            this.mRefreshButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mPropertySetCombo
            // 
            this.mPropertySetCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mPropertySetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mPropertySetCombo.FormattingEnabled = true;
            this.mPropertySetCombo.Location = new System.Drawing.Point(12, 14);
            this.mPropertySetCombo.Name = "mPropertySetCombo";
            this.mPropertySetCombo.Size = new System.Drawing.Size(379, 21);
            this.mPropertySetCombo.TabIndex = 0;
            this.mPropertySetCombo.SelectedIndexChanged += new System.EventHandler(this.PropertySetCombo_SelectedIndexChanged);
            // 
            // mPropertySetsButton
            // 
            this.mPropertySetsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mPropertySetsButton.Location = new System.Drawing.Point(397, 12);
            this.mPropertySetsButton.Name = "mPropertySetsButton";
            this.mPropertySetsButton.Size = new System.Drawing.Size(105, 23);
            this.mPropertySetsButton.TabIndex = 1;
            this.mPropertySetsButton.Text = "Property Sets...";
            this.mPropertySetsButton.UseVisualStyleBackColor = true;
            this.mPropertySetsButton.Click += new System.EventHandler(this.PropertySetsButton_Click);
            // 
            // mAttributeListView
            // 
            this.mAttributeListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mAttributeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mObjectColumn,
            this.mAttributeColumn,
            this.mValueColumn});
            this.mAttributeListView.FullRowSelect = true;
            this.mAttributeListView.Location = new System.Drawing.Point(12, 41);
            this.mAttributeListView.Name = "mAttributeListView";
            this.mAttributeListView.Size = new System.Drawing.Size(490, 318);
            this.mAttributeListView.TabIndex = 2;
            this.mAttributeListView.UseCompatibleStateImageBehavior = false;
            this.mAttributeListView.View = System.Windows.Forms.View.Details;
            // 
            // mObjectColumn
            // 
            this.mObjectColumn.Text = "Object";
            this.mObjectColumn.Width = 240;
            // 
            // mAttributeColumn
            // 
            this.mAttributeColumn.Text = "Attribute";
            this.mAttributeColumn.Width = 140;
            // 
            // mValueColumn
            // 
            this.mValueColumn.Text = "Value";
            this.mValueColumn.Width = 100;
            // 
            // mRefreshButton
            // 
            this.mRefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mRefreshButton.Location = new System.Drawing.Point(427, 365);
            this.mRefreshButton.Name = "mRefreshButton";
            this.mRefreshButton.Size = new System.Drawing.Size(75, 23);
            this.mRefreshButton.TabIndex = 3;
            this.mRefreshButton.Text = "Refresh";
            this.mRefreshButton.UseVisualStyleBackColor = true;
            this.mRefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // BrivoRixQuickEnquireForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 400);
            this.Controls.Add(this.mRefreshButton);
            this.Controls.Add(this.mAttributeListView);
            this.Controls.Add(this.mPropertySetsButton);
            this.Controls.Add(this.mPropertySetCombo);
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "BrivoRixQuickEnquireForm";
            this.Text = "BRIVORIX Quick Enquire";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox mPropertySetCombo;
        private System.Windows.Forms.Button mPropertySetsButton;
        private System.Windows.Forms.ListView mAttributeListView;
        private System.Windows.Forms.ColumnHeader mObjectColumn;
        private System.Windows.Forms.ColumnHeader mAttributeColumn;
        private System.Windows.Forms.ColumnHeader mValueColumn;
        private System.Windows.Forms.Button mRefreshButton;
    }
}
