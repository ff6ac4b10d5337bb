/*
 * Manages named property-set files with the .sps extension, kept in the Tekla model's attributes
 * folder, and lets the user tick which assembly and part attributes each set holds. OnLoad
 * resolves the folder and lists the set files in the combo. Picking a set reads its assembly and
 * part keys through PropertySetReader and ticks the matching nodes in the two trees. A user's
 * check change writes the checked keys of both trees back to the selected file through
 * PropertySetWriter. Node Name values are the keys and root Names the groups, and every handler
 * builds its paths from the folder that OnLoad sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Model;

namespace BIMReview
{
    public class BrivoRixPropertySetForm : Form
    {
        /// <summary>
        /// Appended to a set name to form its file name, and used after "*" as the search pattern
        /// that lists the sets.
        /// </summary>
        public const string PROPERTY_SET_EXTENSION = ".sps";

        private ComboBox mTemplateCombo;
        private Button mNewButton;
        private Button mDeleteButton;
        private Label mAssemblyLabel;
        private Label mPartLabel;
        private TreeView mAssemblyTreeView;
        private TreeView mPartTreeView;
        private Button mFinishButton;
        private Button mCloseButton;

        /// <summary>
        /// Assigned only in OnLoad, and every handler combines it with a set name, so the handlers
        /// rely on OnLoad having run.
        /// </summary>
        private string mModelAttributesFolder = null;
        private string mActivePropertySetFilePath = null;

        public BrivoRixPropertySetForm()
        {
            InitializeComponent();
        }

        internal Model TeklaModel
        {
            // Builds a new Model on each read. It returns null only when construction or the
            // connection check throws, after showing the message; otherwise the model is returned
            // whatever the check reports.
            get
            {
                Tekla.Structures.Model.Model currentModel = null;

                try
                {
                    currentModel = new Tekla.Structures.Model.Model();
                    if (!currentModel.GetConnectionStatus())
                    {
                        return currentModel;
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                    return null;
                }
                return currentModel;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Model model = TeklaModel;
            // TeklaModel has shown why the model could not be reached; with no attributes folder
            // nothing here can work, so the form closes.
            if (model == null)
            {
                Close();
                return;
            }
            // A set named "Site" therefore lives at the model path + \attributes\Site.sps.
            mModelAttributesFolder = Path.Combine(model.GetInfo().ModelPath, "attributes");
            PopulatePropertySetCombo();

            foreach (TreeNode node in mAssemblyTreeView.Nodes)
            {
                node.Expand();
            }
            foreach (TreeNode node in mPartTreeView.Nodes)
            {
                node.Expand();
            }
        }

        /// <summary>
        /// Rebuilds the list from disk and shows names without the extension, so "Site.sps" appears
        /// as "Site", which handlers turn back into a path.
        /// </summary>
        private void PopulatePropertySetCombo()
        {
            mTemplateCombo.Items.Clear();
            string[] files = Directory.GetFiles(mModelAttributesFolder, string.Format("*{0}", PROPERTY_SET_EXTENSION));
            foreach (string file in files)
            {
                string setName = Path.GetFileNameWithoutExtension(file);
                mTemplateCombo.Items.Add(setName);
            }
        }

        /// <summary>
        /// Creates the file by passing null for both tag lists, then refreshes the combo so the
        /// caller can select the new name.
        /// </summary>
        private string AddPropertySet(string setName)
        {
            string propertySetFilePath = Path.Combine(mModelAttributesFolder, setName + PROPERTY_SET_EXTENSION);
            PropertySetWriter.Write(propertySetFilePath, null, null);

            PopulatePropertySetCombo();
            return propertySetFilePath;
        }
        private void DeletePropertySet(string setName)
        {
            if (string.IsNullOrWhiteSpace(mActivePropertySetFilePath) && File.Exists(mActivePropertySetFilePath))
                File.Delete(mActivePropertySetFilePath);
            else
            {
                string propertySetFilePath = Path.Combine(mModelAttributesFolder, setName + PROPERTY_SET_EXTENSION);
                if (File.Exists(propertySetFilePath))
                    File.Delete(propertySetFilePath);
            }

            // After removal the trees are cleared and disabled, so no check is written until
            // another set is chosen. Root unchecks here are not user actions, so AfterCheck
            // cascades without writing.
            PopulatePropertySetCombo();

            foreach (TreeNode node in mAssemblyTreeView.Nodes)
            {
                node.Checked = false;
            }
            foreach (TreeNode node in mPartTreeView.Nodes)
            {
                node.Checked = false;
            }

            mAssemblyTreeView.Enabled = false;
            mPartTreeView.Enabled = false;
        }

        /// <summary>
        /// Yields one tuple per root, even when none of its children is checked. Example: only "On
        /// Hold" under Progress checked gives ("Progress", ["SM_ASS_ON_HOLD"]) and empty lists for
        /// the other three roots.
        /// </summary>
        private List<Tuple<string, List<string>>> GetCheckedProperties(TreeView tree)
        {
            List<Tuple<string, List<string>>> checkedProperties = new List<Tuple<string, List<string>>>();

            foreach (TreeNode rootNode in tree.Nodes)
            {
                List<string> nodes = new List<string>();
                foreach (TreeNode node in rootNode.Nodes)
                {
                    if (node.Checked)
                        nodes.Add(node.Name);
                }
                checkedProperties.Add(Tuple.Create(rootNode.Name, nodes));
            }
            return checkedProperties;
        }

        private void SetCheckedProperties(TreeView tree, List<Tuple<string, List<string>>> checkedProperties)
        {
            //Unselect All
            foreach (TreeNode rootNode in tree.Nodes)
            {
                // Unchecking a root clears its children through TreeView_AfterCheck. The action is
                // not from the user there, so nothing is written back. A runtime that raises no
                // AfterCheck for an unchanged root leaves the children, so they are cleared too.
                rootNode.Checked = false;
                foreach (TreeNode node in rootNode.Nodes)
                {
                    node.Checked = false;
                }
            }

            foreach (Tuple<string, List<string>> nodeProperties in checkedProperties)
            {
                // The string indexer matches node Name, so each group and tag read from the file
                // must exist in this tree.
                TreeNode rootNode = tree.Nodes[nodeProperties.Item1];
                foreach (string tag in nodeProperties.Item2)
                {
                    // Blank entries from the file are skipped rather than looked up.
                    if (string.IsNullOrWhiteSpace(tag))
                        continue;

                    rootNode.Nodes[tag].Checked = true;
                }
            }
        }

        #region Events

        private void TemplateCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no set picked the trees are disabled, so the user cannot make check changes
            // that have no file to write to.
            if (mTemplateCombo.SelectedItem == null)
            {
                mAssemblyTreeView.Enabled = false;
                mPartTreeView.Enabled = false;
                return;
            }
            
            string filePath = Path.Combine(mModelAttributesFolder, mTemplateCombo.SelectedItem.ToString() + PROPERTY_SET_EXTENSION);
            
            // Each tree is enabled before its keys are applied, and the file is read once for
            // assembly keys and once for part keys.
            mAssemblyTreeView.Enabled = true;
            var assemblyProperties = PropertySetReader.ReadAssemblyKeys(filePath);
            SetCheckedProperties(mAssemblyTreeView, assemblyProperties);

            mPartTreeView.Enabled = true;
            var partProperties = PropertySetReader.ReadPartKeys(filePath);
            SetCheckedProperties(mPartTreeView, partProperties);
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            using (NewPropertySetForm dialog = new NewPropertySetForm())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddPropertySet(dialog.PropertySetName);
                    // Setting SelectedItem fires SelectedIndexChanged, which loads the set and
                    // enables the trees. A cancelled dialog leaves the picked set as it is.
                    mTemplateCombo.SelectedItem = dialog.PropertySetName;
                }
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no set to name, so nothing is deleted.
            if (mTemplateCombo.SelectedItem == null)
                return;

            DeletePropertySet(mTemplateCombo.SelectedItem.ToString());
        }

        /// <summary>
        /// True while a user's check on a root cascades to its children. The children's AfterCheck
        /// events then have a non-user Action but must still write the file.
        /// </summary>
        bool mRootCheckChanging = false;

        /// <summary>
        /// Shared by both trees. A node with children passes its state down, and a leaf persists
        /// the current state of both trees.
        /// </summary>
        private void TreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                // Only keyboard or mouse root changes raise the flag, so cascades started from
                // code change the children without writing anything.
                if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
                {
                    mRootCheckChanging = true;
                }
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }

                if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
                {
                    mRootCheckChanging = false;
                }
            }
            else if ((e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse || mRootCheckChanging) &&
                     mTemplateCombo.SelectedItem != null)
            {
                    // Both trees are read whatever tree raised the event, because one file holds
                    // both lists. A user's root click with n children writes the file n times.
                    List<Tuple<string, List<string>>> assemblyTags = GetCheckedProperties(mAssemblyTreeView);
                    List<Tuple<string, List<string>>> partTags = GetCheckedProperties(mPartTreeView);
                    string filePath = Path.Combine(mModelAttributesFolder, mTemplateCombo.SelectedItem.ToString() + PROPERTY_SET_EXTENSION);
                    PropertySetWriter.Write(filePath, assemblyTags, partTags);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so this normally disposes only through the base
            // call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Each node's Name is the key stored in set files and Text is only shown. Both trees use
        /// the same four root Names but different leaf Names.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Fabricated By");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("On Site");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Invoiced");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Current Production Process");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("On Hold");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Date Released");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Date Fabricated");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Date Painted");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Date Shipped");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Date Delivered to Site");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Date Completed");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Date Erected");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Progress", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("COBie Category");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("CE Marking Consequence Class");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("CE Marking EX Class");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Fabricator CE Certificate Number");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Assembly Categories", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17});
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Current Location");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Variation Order");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Material & Purchasing Details", new System.Windows.Forms.TreeNode[] {
            treeNode19,
            treeNode20});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("BIMReview Drawing Status");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Document Management", new System.Windows.Forms.TreeNode[] {
            treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Fabricated By");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Invoiced");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Current Production Process");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("On Hold");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Date Received");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("Date Cut");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("Progress", new System.Windows.Forms.TreeNode[] {
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27,
            treeNode28,
            treeNode29});
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("QS Category");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("QS Unit");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Assembly Categories", new System.Windows.Forms.TreeNode[] {
            treeNode31,
            treeNode32});
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("Purchase Order Number");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Supplier Name");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Cutting Plan");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("Covered");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Inventory Status");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("Current Location");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("Heat Reference");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("CE Marked Material");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Received into Inventory");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Country of Origin");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("Inventory Serial Tracking Number");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("Variation Order");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("Material & Purchasing Details", new System.Windows.Forms.TreeNode[] {
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37,
            treeNode38,
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44,
            treeNode45});
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("BIMReview Drawing Status");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("Document Management", new System.Windows.Forms.TreeNode[] {
            treeNode47});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrivoRixPropertySetForm));
            mTemplateCombo = new System.Windows.Forms.ComboBox();
            mNewButton = new System.Windows.Forms.Button();
            mDeleteButton = new System.Windows.Forms.Button();
            mAssemblyLabel = new System.Windows.Forms.Label();
            mPartLabel = new System.Windows.Forms.Label();
            mAssemblyTreeView = new System.Windows.Forms.TreeView();
            mPartTreeView = new System.Windows.Forms.TreeView();
            mFinishButton = new System.Windows.Forms.Button();
            mCloseButton = new System.Windows.Forms.Button();
            SuspendLayout();
            //
            // mTemplateCombo
            //
            mTemplateCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mTemplateCombo.FormattingEnabled = true;
            mTemplateCombo.Location = new System.Drawing.Point(12, 14);
            mTemplateCombo.Name = "mTemplateCombo";
            mTemplateCombo.Size = new System.Drawing.Size(304, 21);
            mTemplateCombo.TabIndex = 0;
            mTemplateCombo.SelectedIndexChanged += TemplateCombo_SelectedIndexChanged;
            //
            // mNewButton
            //
            mNewButton.Location = new System.Drawing.Point(322, 12);
            mNewButton.Name = "mNewButton";
            mNewButton.Size = new System.Drawing.Size(75, 23);
            mNewButton.TabIndex = 1;
            mNewButton.Text = "New";
            mNewButton.UseVisualStyleBackColor = true;
            mNewButton.Click += NewButton_Click;
            //
            // mDeleteButton
            //
            mDeleteButton.Location = new System.Drawing.Point(403, 12);
            mDeleteButton.Name = "mDeleteButton";
            mDeleteButton.Size = new System.Drawing.Size(75, 23);
            mDeleteButton.TabIndex = 2;
            mDeleteButton.Text = "Delete";
            mDeleteButton.UseVisualStyleBackColor = true;
            mDeleteButton.Click += DeleteButton_Click;
            //
            // mAssemblyLabel
            //
            this.mAssemblyLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mAssemblyLabel.Location = new System.Drawing.Point(12, 38);
            mAssemblyLabel.Name = "mAssemblyLabel";
            mAssemblyLabel.Size = new System.Drawing.Size(230, 18);
            mAssemblyLabel.TabIndex = 5;
            mAssemblyLabel.Text = "Assembly Attributes";
            mAssemblyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // mPartLabel
            //
            this.mPartLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mPartLabel.Location = new System.Drawing.Point(248, 38);
            mPartLabel.Name = "mPartLabel";
            mPartLabel.Size = new System.Drawing.Size(230, 18);
            mPartLabel.TabIndex = 6;
            mPartLabel.Text = "Part Attributes";
            //
            // mAssemblyTreeView
            //
            this.mAssemblyTreeView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)));
            this.mAssemblyTreeView.CheckBoxes = true;
            this.mAssemblyTreeView.Location = new System.Drawing.Point(12, 59);
            this.mAssemblyTreeView.Name = "mAssemblyTreeView";
            treeNode1.Name = "SM_ASS_FAB_BY";
            treeNode1.Text = "Fabricated By";
            treeNode2.Name = "SM_ON_SITE";
            treeNode2.Text = "On Site";
            treeNode3.Name = "SM_ASS_INVOICED";
            treeNode3.Text = "Invoiced";
            treeNode4.Name = "SM_ASS_CURPRODPRO";
            treeNode4.Text = "Current Production Process";
            treeNode5.Name = "SM_ASS_ON_HOLD";
            treeNode5.Text = "On Hold";
            treeNode6.Name = "SM_DATE_RELEASED";
            treeNode6.Text = "Date Released";
            treeNode7.Name = "SM_DATE_FABRICATED";
            treeNode7.Text = "Date Fabricated";
            treeNode8.Name = "SM_DATE_PAINTED";
            treeNode8.Text = "Date Painted";
            treeNode9.Name = "SM_DATE_SHIPPED";
            treeNode9.Text = "Date Shipped";
            treeNode10.Name = "SM_DATE_DEL_TO_SITE";
            treeNode10.Text = "Date Delivered to Site";
            treeNode11.Name = "SM_DATE_COMPLETED";
            treeNode11.Text = "Date Completed";
            treeNode12.Name = "SM_DATE_ERECTED";
            treeNode12.Text = "Date Erected";
            treeNode13.Name = "Progress";
            treeNode13.Text = "Progress";
            treeNode14.Name = "SM_COBIE_CAT";
            treeNode14.Text = "COBie Category";
            treeNode15.Name = "SM_CE_MARK_CON_CL";
            treeNode15.Text = "CE Marking Consequence Class";
            treeNode16.Name = "SM_CE_MARK_EX_CL";
            treeNode16.Text = "CE Marking EX Class";
            treeNode17.Name = "SM_FAB_CEC_NUM";
            treeNode17.Text = "Fabricator CE Certificate Number";
            treeNode18.Name = "AssemblyCategories";
            treeNode18.Text = "Assembly Categories";
            treeNode19.Name = "SM_ASS_CURRENT_LOC";
            treeNode19.Text = "Current Location";
            treeNode20.Name = "SM_ASS_VARIAION_ORDER";
            treeNode20.Text = "Variation Order";
            treeNode21.Name = "MaterialandPurchasingDetails";
            treeNode21.Text = "Material & Purchasing Details";
            treeNode22.Name = "SM_ASS_BR_DWG_STAT";
            treeNode22.Text = "BIMReview Drawing Status";
            treeNode23.Name = "DocumentManagement";
            treeNode23.Text = "Document Management";
            this.mAssemblyTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode13,
            treeNode18,
            treeNode21,
            treeNode23});
            this.mAssemblyTreeView.Size = new System.Drawing.Size(230, 407);
            this.mAssemblyTreeView.TabIndex = 0;
            this.mAssemblyTreeView.AfterCheck += TreeView_AfterCheck;
            //
            // mPartTreeView
            //
            this.mPartTreeView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.mPartTreeView.CheckBoxes = true;
            this.mPartTreeView.Location = new System.Drawing.Point(248, 59);
            this.mPartTreeView.Name = "mPartTreeView";
            treeNode24.Name = "SM_PART_FAB_BY";
            treeNode24.Text = "Fabricated By";
            treeNode25.Name = "SM_PART_INVOICED";
            treeNode25.Text = "Invoiced";
            treeNode26.Name = "SM_PART_CURPRODPRO";
            treeNode26.Text = "Current Production Process";
            treeNode27.Name = "SM_PART_ON_HOLD";
            treeNode27.Text = "On Hold";
            treeNode28.Name = "SM_DATE_RECEIVED";
            treeNode28.Text = "Date Received";
            treeNode29.Name = "SM_DATE_CUT";
            treeNode29.Text = "Date Cut";
            treeNode30.Name = "Progress";
            treeNode30.Text = "Progress";
            treeNode31.Name = "SM_QS_CATEGORY";
            treeNode31.Text = "QS Category";
            treeNode32.Name = "SM_QS_UNIT";
            treeNode32.Text = "QS Unit";
            treeNode33.Name = "AssemblyCategories";
            treeNode33.Text = "Assembly Categories";
            treeNode34.Name = "SM_PO_NUMBER";
            treeNode34.Text = "Purchase Order Number";
            treeNode35.Name = "SM_SUPPLIER_NAME";
            treeNode35.Text = "Supplier Name";
            treeNode36.Name = "SM_CUTTING_PLAN";
            treeNode36.Text = "Cutting Plan";
            treeNode37.Name = "SM_COVERED";
            treeNode37.Text = "Covered";
            treeNode38.Name = "SM_INV_STATUS";
            treeNode38.Text = "Inventory Status";
            treeNode39.Name = "SM_PART_CURRENT_LOC";
            treeNode39.Text = "Current Location";
            treeNode40.Name = "SM_HEAT_REF";
            treeNode40.Text = "Heat Reference";
            treeNode41.Name = "SM_CE_MARKED";
            treeNode41.Text = "CE Marked Material";
            treeNode42.Name = "SM_RECEIVED_INV";
            treeNode42.Text = "Received into Inventory";
            treeNode43.Name = "SM_COUNTRY_ORIGIN";
            treeNode43.Text = "Country of Origin";
            treeNode44.Name = "SM_INV_ST_NUMBER";
            treeNode44.Text = "Inventory Serial Tracking Number";
            treeNode45.Name = "SM_PART_VARIAION_ORDER";
            treeNode45.Text = "Variation Order";
            treeNode46.Name = "MaterialandPurchasingDetails";
            treeNode46.Text = "Material & Purchasing Details";
            treeNode47.Name = "SM_PART_BR_DWG_STAT";
            treeNode47.Text = "BIMReview Drawing Status";
            treeNode48.Name = "DocumentManagement";
            treeNode48.Text = "Document Management";
            this.mPartTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode30,
            treeNode33,
            treeNode46,
            treeNode48});
            this.mPartTreeView.Size = new System.Drawing.Size(230, 407);
            this.mPartTreeView.TabIndex = 7;
            this.mPartTreeView.AfterCheck += TreeView_AfterCheck;
            //
            // mFinishButton
            //
            this.mFinishButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.mFinishButton.DialogResult = DialogResult.OK;
            this.mFinishButton.Location = new System.Drawing.Point(322, 472);
            this.mFinishButton.Name = "mFinishButton";
            this.mFinishButton.Size = new System.Drawing.Size(75, 23);
            this.mFinishButton.TabIndex = 8;
            this.mFinishButton.Text = "Save";
            this.mFinishButton.UseVisualStyleBackColor = true;
            //
            // mCloseButton
            //
            this.mCloseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.mCloseButton.DialogResult = DialogResult.Cancel;
            this.mCloseButton.Location = new System.Drawing.Point(403, 472);
            this.mCloseButton.Name = "mCloseButton";
            this.mCloseButton.Size = new System.Drawing.Size(75, 23);
            this.mCloseButton.TabIndex = 9;
            this.mCloseButton.Text = "Close";
            this.mCloseButton.UseVisualStyleBackColor = true;
            //
            // BrivoRixPropertySetForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = this.mCloseButton;
            ClientSize = new System.Drawing.Size(490, 507);
            Controls.Add(this.mCloseButton);
            Controls.Add(this.mFinishButton);
            Controls.Add(this.mPartTreeView);
            Controls.Add(this.mAssemblyTreeView);
            Controls.Add(this.mPartLabel);
            Controls.Add(this.mAssemblyLabel);
            Controls.Add(this.mDeleteButton);
            Controls.Add(this.mNewButton);
            Controls.Add(this.mTemplateCombo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            Name = "BrivoRixPropertySetForm";
            Text = "BRIVORIX Property Sets";
            ResumeLayout(false);
        }

        #endregion
    }
}
