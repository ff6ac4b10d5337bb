/*
 * Fills a three-column list with one row per selected Assembly or Part and per key of the property
 * set picked in the combo, using the model's current user attributes. OnLoad finds the model's
 * attributes folder, and every later path is built from it. Picking a set, pressing Refresh or
 * closing the property set dialog each lead to ReadSelectedObjects, which rebuilds the rows from
 * scratch. Values are shown by the same rules BrivoRixStatusPlugin uses to store them: dates as
 * seconds, and yes/no as 0 or 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BIMReviewExport;
using Tekla.Structures.Model;

namespace BIMReview
{
    /// <summary>
    /// Shows the attributes of a property set for the objects selected in the model.
    /// </summary>
    public partial class BrivoRixQuickEnquireForm : Form
    {
        /// <summary>
        /// Null until OnLoad succeeds and set only there, so set files are always looked up in the
        /// folder of the model open at load time.
        /// </summary>
        private string mModelAttributesFolder = null;

        public BrivoRixQuickEnquireForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // Constructing Model throws when model.xml cannot be read, which lands in the
                // catch below.
                mModelAttributesFolder = Path.Combine(new Model().GetInfo().ModelPath, "attributes");
            }
            catch (Exception exception)
            {
                // As in BrivoRixPropertySetForm: the reason is shown and, with no model, the form
                // closes.
                MessageBox.Show(exception.Message);
                // Returning after Close keeps PopulatePropertySetCombo from running with a null
                // folder, where Directory.GetFiles would throw.
                Close();
                return;
            }
            PopulatePropertySetCombo();
        }

        /// <summary>
        /// Lists the sets as BrivoRixPropertySetForm lists them, keeping the picked one while it
        /// still exists: picking it reads the rows again, and with none picked the rows are cleared.
        /// </summary>
        private void PopulatePropertySetCombo()
        {
            // Items are plain strings, so the old pick is found again in the new list by string
            // equality; a set renamed or deleted in the dialog no longer matches.
            object selectedSet = mPropertySetCombo.SelectedItem;
            mPropertySetCombo.Items.Clear();
            foreach (string file in Directory.GetFiles(mModelAttributesFolder, "*" + BrivoRixPropertySetForm.PROPERTY_SET_EXTENSION))
            {
                mPropertySetCombo.Items.Add(Path.GetFileNameWithoutExtension(file));
            }
            mPropertySetCombo.SelectedItem = selectedSet;
            // When the old set is gone, setting SelectedItem raises no selection change, so the
            // rows are cleared here instead of being left to show the old set.
            if (mPropertySetCombo.SelectedItem == null)
            {
                ReadSelectedObjects();
            }
        }

        /// <summary>
        /// A row a selected object and key of the picked set that fits the object's type.
        /// </summary>
        private void ReadSelectedObjects()
        {
            mAttributeListView.Items.Clear();
            // With no set picked the list stays empty.
            if (mPropertySetCombo.SelectedItem == null) return;

            string filePath = Path.Combine(mModelAttributesFolder, mPropertySetCombo.SelectedItem + BrivoRixPropertySetForm.PROPERTY_SET_EXTENSION);
            // Only Item2 of each tuple, its list of keys, is used below; both key lists are read
            // once per refresh, not once per object.
            List<Tuple<string, List<string>>> assemblyKeys = PropertySetReader.ReadAssemblyKeys(filePath);
            List<Tuple<string, List<string>>> partKeys = PropertySetReader.ReadPartKeys(filePath);
            UserAttributeLogic userAttributeLogic = new UserAttributeLogic();

            // The selection is read at call time, so the rows go stale when the user selects other
            // objects, until Refresh or a new pick.
            ModelObjectEnumerator selectedObjects = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            while (selectedObjects.MoveNext())
            {
                ModelObject modelObject = selectedObjects.Current;
                // Assembly is tested first; an object that is neither an Assembly nor a Part gives
                // no rows.
                List<Tuple<string, List<string>>> keys = modelObject is Assembly ? assemblyKeys : modelObject is Part ? partKeys : null;
                if (keys == null) continue;

                // The three calls fill one table keyed by attribute name; a key the object has
                // never had stays absent, so its lookup yields null and an empty Value cell.
                Hashtable userProperties = new Hashtable();
                modelObject.GetStringUserProperties(ref userProperties);
                modelObject.GetDoubleUserProperties(ref userProperties);
                modelObject.GetIntegerUserProperties(ref userProperties);
                foreach (Tuple<string, List<string>> section in keys)
                {
                    foreach (string key in section.Item2)
                    {
                        if (string.IsNullOrWhiteSpace(key)) continue;
                        // The key must be in UserAttributeLogic's table, or the display-name
                        // lookup throws; the three strings fill the Object, Attribute and Value
                        // columns in that order.
                        mAttributeListView.Items.Add(new ListViewItem(new[]
                        {
                            modelObject.Identifier.GUID.ToString(),
                            userAttributeLogic.UserAttributes[key].Item1,
                            FormatValue(key, userProperties[key])
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Shows a value as the colour form's legend does; empty where the object holds none.
        /// </summary>
        private static string FormatValue(string key, object value)
        {
            // Example: 2.5 under SM_QS_UNIT gives "2.500". A date key adds its seconds to
            // UnixEpochTime with no conversion to local time, so the UTC day is shown.
            if (value is double doubleValue)
            {
                return UserAttributeLogic.DateUserAttributeKeys.Contains(key)
                    ? UserAttributeLogic.UnixEpochTime.AddSeconds(doubleValue).ToString("d")
                    : doubleValue.ToString("#0.000");
            }
            if (value is int intValue)
            {
                if (UserAttributeLogic.BooleanUserAttributeKeys.Contains(key))
                {
                    // 0 means Yes and any other value No, matching how SetStatus writes them.
                    return intValue == 0 ? "Yes" : "No";
                }
                return UserAttributeLogic.DateUserAttributeKeys.Contains(key)
                    ? UserAttributeLogic.UnixEpochTime.AddSeconds(intValue).ToString("d")
                    : intValue.ToString();
            }
            // Strings pass through unchanged; an absent key (null) becomes an empty cell.
            return value == null ? string.Empty : value.ToString();
        }

        private void PropertySetCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadSelectedObjects();
        }

        private void PropertySetsButton_Click(object sender, EventArgs e)
        {
            using (BrivoRixPropertySetForm dialog = new BrivoRixPropertySetForm())
            {
                // The dialog can add, rename or delete set files, so the combo is rebuilt after it
                // closes.
                dialog.ShowDialog(this);
            }
            PopulatePropertySetCombo();
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // Re-reads both the set file and the current model selection.
            ReadSelectedObjects();
        }
    }
}
