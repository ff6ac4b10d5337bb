/*
 * Tests the Colour By Attribute form's Refresh, which imports rows from a PostgreSQL object_status
 * table into the open model. SetRows replaces the table's contents. Refresh chooses an attribute
 * and clicks the button, returning what was written meanwhile. The connection string is looked up
 * in settings by model name, and only SampleModel has an entry. For OtherModel the rows are left
 * unread, and the legend comes from the model alone.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BIMReviewExport;
using Npgsql;
using Xunit;

namespace BIMReview.Tests
{
    /// <summary>
    /// Runs against the sample model's status database that the test command creates.
    /// </summary>
    public class StatusImportTests
    {
        /// <summary>
        /// An assembly in the sample model other than the selected one, so its imported values
        /// appear in legends.
        /// </summary>
        private const string OtherAssembly = "1fda2ffd-d97e-4e82-82ad-ad469eebcd09";

        /// <summary>
        /// Replaces the database's rows with the given GUID, key and value triples.
        /// </summary>
        private static void SetRows(params string[] rows)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(BrivoRixStatusPlugin.GetConnectionStringFromSettingsXml("SampleModel")))
            {
                connection.Open();
                new NpgsqlCommand("DELETE FROM object_status", connection).ExecuteNonQuery();
                for (int index = 0; index < rows.Length; index += 3)
                {
                    NpgsqlCommand insert = new NpgsqlCommand("INSERT INTO object_status VALUES (@guid, @key, @value)", connection);
                    insert.Parameters.AddWithValue("guid", Guid.Parse(rows[index]));
                    insert.Parameters.AddWithValue("key", rows[index + 1]);
                    insert.Parameters.AddWithValue("value", rows[index + 2]);
                    insert.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The combo item is set before the click so that Refresh acts on that attribute.
        /// </summary>
        private static string Refresh(BrivoRixColourByAttributeForm form, string item)
        {
            TestModel.Find<ComboBox>(form, "mAttributeComboBox").SelectedItem = item;
            return ColourByAttributeTests.Output(() => TestModel.Find<Button>(form, "mRefreshButton").PerformClick());
        }

        [Fact]
        public void RefreshClearsTheSelectionImportsTheRowsAndRebuildsTheLegend()
        {
            string model = TestModel.Open();
            // The last row's GUID is new on every run, so it matches no object and its value must
            // not reach the legend.
            SetRows(
                TestModel.SelectedAssembly, "SM_DATE_FABRICATED", "2026-02-01",
                TestModel.SelectedAssembly, "SM_ON_SITE", "No",
                OtherAssembly, "SM_ON_SITE", "Yes",
                OtherAssembly, "SM_ASS_FAB_BY", "South Yard",
                Guid.NewGuid().ToString(), "SM_ASS_FAB_BY", "Not In The Model");
            using (BrivoRixColourByAttributeForm form = TestModel.Show<BrivoRixColourByAttributeForm>())
            {
                string output = Refresh(form, "Fabricated By (SM_ASS_FAB_BY)");

                // The legend merges the model's existing value with the imported South Yard and
                // drops the unmatched row. One representation is set, one .PObjGrp file is written
                // per value, named value then key, and the selection is cleared.
                Assert.Equal(new[] {"Acme Steel", "South Yard"}, ColourByAttributeTests.Legend(form));
                Assert.Equal("SetRepresentation: Fabricated By (SM_ASS_FAB_BY)", output.Trim());
                Assert.True(File.Exists(Path.Combine(model, "attributes", "South Yard-SM_ASS_FAB_BY.PObjGrp")));
                Assert.False(new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects().MoveNext());

                // Changing the combo alone rebuilds the legend without another Refresh.
                TestModel.Find<ComboBox>(form, "mAttributeComboBox").SelectedItem = "On Site";
                Assert.Equal(new[] {"No", "Yes"}, ColourByAttributeTests.Legend(form));
                TestModel.Find<ComboBox>(form, "mAttributeComboBox").SelectedItem = "Date Fabricated";
                Assert.Equal(new DateTime(2026, 2, 1).ToString("d"), ColourByAttributeTests.Legend(form)[0]);
            }
            // After the form is disposed, the imported values for the selected assembly are in
            // model.xml as Integer elements, compared here as stored strings.
            XElement committed = XDocument.Load(Path.Combine(model, "model.xml")).Root.Elements()
                .Single(element => (string) element.Attribute("Guid") == TestModel.SelectedAssembly);
            Assert.Equal("1769904000", committed.Elements("Integer").Single(e => (string) e.Attribute("Name") == "SM_DATE_FABRICATED").Value);
            Assert.Equal("1", committed.Elements("Integer").Single(e => (string) e.Attribute("Name") == "SM_ON_SITE").Value);
        }

        [Fact]
        public void WithoutASettingsEntryRefreshRebuildsFromTheModelAsItStands()
        {
            Assert.NotNull(BrivoRixStatusPlugin.GetConnectionStringFromSettingsXml("SampleModel"));
            Assert.Null(BrivoRixStatusPlugin.GetConnectionStringFromSettingsXml("OtherModel"));

            TestModel.Open("OtherModel");
            // These rows are never read for OtherModel, so North Works comes from the model and
            // South Yard is absent.
            SetRows(OtherAssembly, "SM_ASS_FAB_BY", "South Yard");
            using (BrivoRixColourByAttributeForm form = TestModel.Show<BrivoRixColourByAttributeForm>())
            {
                Refresh(form, "Fabricated By (SM_ASS_FAB_BY)");

                Assert.Equal(new[] {"Acme Steel", "North Works"}, ColourByAttributeTests.Legend(form));
                // The plugin's Run also returns false for a model with no settings entry.
                Assert.False(new BrivoRixStatusPlugin().Run(null));
            }
        }
    }
}
