/*
 * Lets the user pick a user attribute, then scans the Tekla model for parts or assemblies carrying
 * it. It writes one object-group file per distinct value and one .rep file into the model's
 * attributes folder, applies that representation and lists each value beside its colour. The
 * dropdown is filled once on load, and mTextKeyMap turns the chosen text back into a key. The
 * lazily created model is shared by the selection handler and the refresh button, which reloads
 * status data and reruns the selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BIMReviewExport;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Assembly = Tekla.Structures.Model.Assembly;
using Color = System.Drawing.Color;

namespace BIMReview
{
    public partial class BrivoRixColourByAttributeForm : Form
    {
        /// <summary>
        /// RepresentationWriter and CreateValueColourLabels both index this by position, so the
        /// i-th group in the .rep and the i-th label get the same colour; with 15 entries the 16th
        /// value reuses Red.
        /// </summary>
        private static readonly List<Color> ColourPalette = new List<Color>
        {
            Color.Red,
            Color.Lime,
            Color.Blue,
            Color.Yellow,
            Color.Cyan,
            Color.Magenta,
            Color.Orange,
            Color.Purple,
            Color.Green,
            Color.Navy,
            Color.Tan,
            Color.DeepPink,
            Color.Chocolate,
            Color.Maroon,
            Color.SlateGray
        };
        
        /// <summary>
        /// Maps each dropdown text to its attribute key; header rows are never added, which is how
        /// the selection handler ignores them. Dictionary.Add throws if two entries produce the
        /// same text.
        /// </summary>
        private Dictionary<string, string> mTextKeyMap = new Dictionary<string, string>();
        
        /// <summary>
        /// Created on first use of TeklaModel and reused afterwards.
        /// </summary>
        Model mTeklaModel = null;
        private bool mWorkerCompleted = false;
        private BackgroundWorker mStatusImporter = new BackgroundWorker();
        
        public BrivoRixColourByAttributeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null only when creating the model or checking its connection throws, after
        /// showing the message. If the check returns false, the instance is still cached and
        /// returned by the last line.
        /// </summary>
        internal Model TeklaModel
        {
            get
            {
                if (mTeklaModel == null)
                {
                    try
                    {
                        mTeklaModel = new Model();
                        if (mTeklaModel.GetConnectionStatus())
                        {
                            return mTeklaModel;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return null;
                    }
                }
                return mTeklaModel;
            }
        }

        /// <summary>
        /// Four sections, each a header row followed by that section's names sorted alphabetically.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            mAttributeComboBox.Items.Add("Progress ------------------------------------------------------------------------------------------------------------");
            AddRangeAttributeNames(UserAttributeLogic.ProgressAttributeKeys);
            mAttributeComboBox.Items.Add("Assembly Categories ------------------------------------------------------------------------------------------------------------");
            AddRangeAttributeNames(UserAttributeLogic.AssemblyCategoriesAttributeKeys);
            mAttributeComboBox.Items.Add("Material & Purchasing Details ------------------------------------------------------------------------------------------------------------");
            AddRangeAttributeNames(UserAttributeLogic.PurchasingAttributeKeys);
            mAttributeComboBox.Items.Add("Document Management ------------------------------------------------------------------------------------------------------------");
            AddRangeAttributeNames(UserAttributeLogic.DocumentManagementAttributeKeys);
        }

        /// <summary>
        /// mWorkerCompleted is set only after GetStatusData returns; an exception there leaves it
        /// false.
        /// </summary>
        private void StatusImporter_DoWork(object sender, DoWorkEventArgs e)
        {
            GetStatusData(e.Argument.ToString());
            mWorkerCompleted = true;
        }

        /// <summary>
        /// The plugin runs only when the settings hold a connection string for the named model; the
        /// string itself is not passed to Run.
        /// </summary>
        private void GetStatusData(string modelName)
        {
            string connectionString = BrivoRixStatusPlugin.GetConnectionStringFromSettingsXml(modelName);
            if (connectionString != null)
            {
                BrivoRixStatusPlugin plugin = new BrivoRixStatusPlugin();
                plugin.Run(null);
            }
        }

        /// <summary>
        /// A display name shared by more than one user attribute gets its key appended, e.g. name
        /// Status with key K becomes "Status (K)", so each row maps to one key.
        /// </summary>
        private void AddRangeAttributeNames(Dictionary<string, string> attributeKeyNamePairs)
        {
            List<string> valueTextPairs = new List<string>();
            UserAttributeLogic userAttributeLogic = new UserAttributeLogic();
            foreach (KeyValuePair<string, string> attribute in attributeKeyNamePairs)
            {
                if (userAttributeLogic.UserAttributes.Values.Count(value => value.Item1 == attribute.Value) > 1)
                {
                    string nameText = attribute.Value + " (" + attribute.Key + ")";
                    valueTextPairs.Add(nameText);
                    mTextKeyMap.Add(nameText, attribute.Key);
                }
                else
                {
                    valueTextPairs.Add(attribute.Value);
                    mTextKeyMap.Add(attribute.Value, attribute.Key);
                }
            }

            // Sorting covers only this call's names, so each section stays under its own header.
            IOrderedEnumerable<string> sorted = valueTextPairs.OrderBy(name => name);
            mAttributeComboBox.Items.AddRange(sorted.ToArray());
        }

        /// <summary>
        /// Returns each distinct raw value of the attribute on objects of the requested kind, keyed
        /// by the boxed value and paired with display text. String, then double, then integer
        /// properties are tried, and the first holding the key decides the format.
        /// </summary>
        private Dictionary<object, string> GetUniqueValues(string key, bool assembly)
        {
            Dictionary<object, string> uniqueValues = new Dictionary<object, string>();
            ModelObjectEnumerator modelObjectEnumerator = TeklaModel.GetModelObjectSelector().GetAllObjectsWithType(new []{typeof(Part), typeof(Assembly)});
            while (modelObjectEnumerator.MoveNext())
            {
                // The enumerator yields both parts and assemblies, so the other kind is skipped
                // here.
                if ( (assembly && !(modelObjectEnumerator.Current is Assembly)) || 
                     (!assembly && !(modelObjectEnumerator.Current is Part)) ) continue;
                if (modelObjectEnumerator.Current == null) continue;
                Hashtable userProperties = new Hashtable();
                if (modelObjectEnumerator.Current.GetStringUserProperties(ref userProperties) && userProperties.ContainsKey(key))
                {
                    if (!uniqueValues.ContainsKey(userProperties[key]))
                    {
                        uniqueValues.Add(userProperties[key], userProperties[key].ToString());
                    }
                }
                else if (modelObjectEnumerator.Current.GetDoubleUserProperties(ref userProperties) && userProperties.ContainsKey(key))
                {
                    if (!uniqueValues.ContainsKey(userProperties[key]))
                    {
                        if (UserAttributeLogic.DateUserAttributeKeys.Contains(key))
                        {
                            // Dates are stored as seconds after UnixEpochTime and shown in the
                            // current culture's short date format.
                            uniqueValues.Add(userProperties[key], UserAttributeLogic.UnixEpochTime.AddSeconds((double) userProperties[key]).ToString("d"));
                        }
                        else
                        {
                            // Non-date doubles show three decimals: 2.5 becomes "2.500".
                            uniqueValues.Add(userProperties[key], ((double) userProperties[key]).ToString("#0.000"));
                        }
                    }
                }
                else if (modelObjectEnumerator.Current.GetIntegerUserProperties(ref userProperties) && userProperties.ContainsKey(key))
                {
                    if (!uniqueValues.ContainsKey(userProperties[key]))
                    {
                        if (UserAttributeLogic.BooleanUserAttributeKeys.Contains(key))
                        {
                            uniqueValues.Add(userProperties[key], (int) userProperties[key] == 0 ? "Yes" : "No");
                        }
                        else if (UserAttributeLogic.DateUserAttributeKeys.Contains(key))
                        {
                            uniqueValues.Add(userProperties[key], UserAttributeLogic.UnixEpochTime.AddSeconds((int) userProperties[key]).ToString("d"));
                        }
                        else
                        {
                            uniqueValues.Add(userProperties[key], userProperties[key].ToString());
                        }
                    }
                }
            }
            return uniqueValues;
        }

        /// <summary>
        /// Value i takes colour i wrapped by the palette size, as RepresentationWriter does: index
        /// 17 of 15 colours takes index 2. An empty colour list with any values throws
        /// DivideByZeroException.
        /// </summary>
        private void CreateValueColourLabels(List<string> values, List<Color> colours)
        {
            // Clear does not dispose the labels it removes, nor their swatches.
            foreach (Control control in mColourValueFlowPanel.Controls.Cast<Control>().ToList()) control.Dispose();
            mColourValueFlowPanel.Controls.Clear();
            for (int index = 0; index < values.Count; index++)
            {
                int colourIndex;
                if (index < colours.Count)
                {
                    colourIndex = index;
                }
                else
                {
                    colourIndex = index % colours.Count;
                }
                ImageLabel label = new ImageLabel(
                    values[index],
                    this.CreateLabelColourImage(colours[colourIndex]));
                mColourValueFlowPanel.Controls.Add(label);
            }
        }

        /// <summary>
        /// DrawRectangle spans width plus one pixel, so a 15 outline puts the right and bottom
        /// edges on pixel 15, inside the 16-pixel bitmap. The returned bitmap is disposed by the
        /// ImageLabel holding it.
        /// </summary>
        private Bitmap CreateLabelColourImage(Color colour)
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush brush = new SolidBrush(colour))
            using (Pen pen = new Pen(Color.Black))
            {
                g.FillRectangle(brush, 0, 0, 16, 16);
                g.DrawRectangle(pen, 0, 0, 15, 15);
            }
            return image;
        }

        private void AttributeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips no selection, blank text and header rows, none of which are in mTextKeyMap.
            if (mAttributeComboBox.SelectedItem == null || 
                string.IsNullOrWhiteSpace(mAttributeComboBox.SelectedItem.ToString()) || 
                !mTextKeyMap.ContainsKey(mAttributeComboBox.SelectedItem.ToString())) return;
           
            Label loadingLabel = new Label
            {
                AutoSize = true,
                Text = "Please wait..."
            };
            foreach (Control control in mColourValueFlowPanel.Controls.Cast<Control>().ToList()) control.Dispose();
            mColourValueFlowPanel.Controls.Clear();
            mColourValueFlowPanel.Controls.Add(loadingLabel);
            // Paints the placeholder now, since the scan below blocks the UI thread until it ends.
            mColourValueFlowPanel.Update();
            mColourValueFlowPanel.Refresh();
            
            Model teklaModel = TeklaModel;
            // TeklaModel has shown why the model could not be reached; the placeholder goes.
            if (teklaModel == null)
            {
                loadingLabel.Dispose();
                return;
            }
            string attributesFolder = Path.Combine(teklaModel.GetInfo().ModelPath, "attributes");

            string attributeKey = mTextKeyMap[mAttributeComboBox.SelectedItem.ToString()];
            // Keys in AssemblyAttributeKeys are read from assemblies and filtered with
            // co_assembly; all others from parts.
            bool isAssemblyAttribute = UserAttributeLogic.AssemblyAttributeKeys.ContainsKey(attributeKey);
            Dictionary<object, string> uniqueValues = GetUniqueValues(attributeKey, isAssemblyAttribute);

            List<string> objectGroups = new List<string>();
            foreach (KeyValuePair<object, string> uniqueValue in uniqueValues)
            {
                // Clean value
                string cleanValue = uniqueValue.Key.ToString();
                // Characters invalid in file names or paths become '-', so value "A/B" with key K
                // gives A-B-K.PObjGrp. Values differing only in such characters share one file
                // name, and the later write replaces the file.
                foreach (char invalidChar in Path.GetInvalidFileNameChars().Union(Path.GetInvalidPathChars()).Distinct())
                {
                    cleanValue = cleanValue.Replace(invalidChar, '-');
                }
                string objectGroupName = cleanValue + "-" + attributeKey;
                // The filter value is the raw value's ToString text, not the display text, so a
                // double 2.5 is matched in its default string form, not "2.500".
                ObjectGroupWriter.WriteStringObjectGroup(
                    Path.Combine(attributesFolder, objectGroupName + ".PObjGrp"), 
                    isAssemblyAttribute,
                    attributeKey,
                    mAttributeComboBox.SelectedItem.ToString(),
                    uniqueValue.Key.ToString());
                objectGroups.Add(objectGroupName);
            }
            
            // The .rep file name and the name passed to SetRepresentation are both the dropdown
            // text and must stay equal.
            RepresentationWriter.WriteRepresentation(
                Path.Combine(attributesFolder, mAttributeComboBox.SelectedItem.ToString() + ".rep"), 
                objectGroups, 
                ColourPalette);

            ViewHandler.SetRepresentation(mAttributeComboBox.SelectedItem.ToString());
            
            // This list and objectGroups both follow the dictionary's order, so each swatch
            // matches its group's colour; the call also disposes the placeholder.
            CreateValueColourLabels(uniqueValues.Values.ToList(), ColourPalette);
        }

        /// <summary>
        /// Written files remain in the attributes folder.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            ViewHandler.SetRepresentation("standard");
        }

        /// <summary>
        /// Clears the model selection, reloads status data synchronously, then reruns the selection
        /// handler, which ignores its arguments, to rewrite files and labels for the current
        /// attribute.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // TeklaModel shows why a model that cannot be reached gives null; nothing is refreshed.
            if (TeklaModel == null) return;
            Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            selector.Select(new ArrayList());
            
            GetStatusData(TeklaModel.GetInfo().ModelName);
            
            this.AttributeComboBox_SelectedIndexChanged(null, null);
        }
    }
}
