/*
 * Drives BrivoRixColourByAttributeForm through its named controls and checks what each pick leaves
 * behind: the legend labels, the object group and representation files in the model's attributes
 * folder, and the name that ViewHandler.SetRepresentation writes to standard output. Legend and
 * Output are the shared helpers that read the legend and capture that output. The last test calls
 * RepresentationWriter and ObjectGroupWriter directly to pin down their file layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BIMReview.Tests
{
    public class ColourByAttributeTests
    {
        /// <summary>
        /// Each legend entry is a child control of the flow panel that holds a label named mLabel;
        /// the list keeps the panel's order, so assertions on it also check the legend's order.
        /// </summary>
        internal static List<string> Legend(Form form)
        {
            return TestModel.Find<FlowLayoutPanel>(form, "mColourValueFlowPanel").Controls.Cast<Control>()
                .Select(label => TestModel.Find<Label>(label, "mLabel").Text)
                .ToList();
        }

        /// <summary>
        /// What the action writes on standard output, where the stand-in reports SetRepresentation.
        /// </summary>
        internal static string Output(Action action)
        {
            // Console.Out is saved and then restored in finally, so an action that throws does not
            // leave later tests writing into this StringWriter.
            TextWriter standardOutput = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(standardOutput);
            }
            return output.ToString();
        }

        [Fact]
        public void PickingADateWritesAGroupAValueAndARepresentationAndShowsTheLegend()
        {
            string attributes = Path.Combine(TestModel.Open(), "attributes");
            using (BrivoRixColourByAttributeForm form = TestModel.Show<BrivoRixColourByAttributeForm>())
            {
                ComboBox combo = TestModel.Find<ComboBox>(form, "mAttributeComboBox");
                // Setting SelectedItem inside Output raises the form's selection change there, so
                // the SetRepresentation line is captured.
                string output = Output(() => combo.SelectedItem = "Date Fabricated");

                Assert.Equal(new[] {new DateTime(2026, 1, 1).ToString("d"), new DateTime(2026, 1, 8).ToString("d")}, Legend(form));
                Assert.Equal(
                    new[] {"co_assembly ", "SM_DATE_FABRICATED", "Date\u0002Fabricated", "== ", "albl_Equals ", "\"1767225600\""},
                    File.ReadAllLines(Path.Combine(attributes, "1767225600-SM_DATE_FABRICATED.PObjGrp")).Skip(8).Take(6));
                // A group file is named by the stored value, a hyphen and the key, so each
                // distinct date gets its own file, and both are listed in the representation.
                Assert.True(File.Exists(Path.Combine(attributes, "1767830400-SM_DATE_FABRICATED.PObjGrp")));
                string[] representation = File.ReadAllLines(Path.Combine(attributes, "Date Fabricated.rep"));
                Assert.Contains("1767225600-SM_DATE_FABRICATED", representation);
                Assert.Contains("1767830400-SM_DATE_FABRICATED", representation);
                // Trim drops the newline that Console.WriteLine adds.
                Assert.Equal("SetRepresentation: Date Fabricated", output.Trim());
            }
        }

        /// <summary>
        /// One row per kind of value: an integer yes/no, a double and a string. The group file is
        /// named by the raw value (2.5) while the legend shows three decimals (2.500). The
        /// condition line is co_assembly or co_part according to the key's tree, and QS Unit is a
        /// part attribute. The third item carries its key because Fabricated By names both an
        /// assembly and a part attribute, and the .rep file takes the item text verbatim.
        /// </summary>
        [Theory]
        [InlineData("On Site", "Yes|No", "0-SM_ON_SITE.PObjGrp", "co_assembly ")]
        [InlineData("QS Unit", "2.500|12.750|4.000", "2.5-SM_QS_UNIT.PObjGrp", "co_part ")]
        [InlineData("Fabricated By (SM_ASS_FAB_BY)", "Acme Steel|North Works", "Acme Steel-SM_ASS_FAB_BY.PObjGrp", "co_assembly ")]
        public void EachKindOfValueIsShownAndGroupedByItsTree(string item, string legend, string group, string condition)
        {
            string attributes = Path.Combine(TestModel.Open(), "attributes");
            using (BrivoRixColourByAttributeForm form = TestModel.Show<BrivoRixColourByAttributeForm>())
            {
                Output(() => TestModel.Find<ComboBox>(form, "mAttributeComboBox").SelectedItem = item);

                Assert.Equal(legend.Split('|'), Legend(form));
                Assert.Equal(condition, File.ReadAllLines(Path.Combine(attributes, group))[8]);
                Assert.True(File.Exists(Path.Combine(attributes, item + ".rep")));
            }
        }

        [Fact]
        public void TheComboListsSectionsWithSharedNamesKeyedAndAHeaderDoesNothing()
        {
            string attributes = Path.Combine(TestModel.Open(), "attributes");
            using (BrivoRixColourByAttributeForm form = TestModel.Show<BrivoRixColourByAttributeForm>())
            {
                ComboBox combo = TestModel.Find<ComboBox>(form, "mAttributeComboBox");
                List<string> items = combo.Items.Cast<string>().ToList();

                // items[1] is Current Production Process, not Fabricated By, so a section's
                // entries are not listed in AllAttributes' order.
                Assert.StartsWith("Progress ---", items[0]);
                Assert.Equal("Current Production Process (SM_ASS_CURPRODPRO)", items[1]);
                Assert.Contains("Fabricated By (SM_PART_FAB_BY)", items);
                Assert.DoesNotContain("Fabricated By", items);
                Assert.Contains("Supplier Name", items);
                Assert.Equal(4, items.Count(item => item.EndsWith("-----")));
                // 44 is the 40 entries of AllAttributes plus the four headers counted above, so
                // each attribute is listed once.
                Assert.Equal(44, items.Count);

                // Picking a header must do nothing: no legend, no SetRepresentation output and no
                // file in the attributes folder.
                string output = Output(() => combo.SelectedIndex = items.FindIndex(item => item.StartsWith("Document Management ---")));
                Assert.Empty(Legend(form));
                Assert.Empty(output);
                Assert.Empty(Directory.GetFiles(attributes));
            }
        }

        [Fact]
        public void AModelThatCannotBeReadIsReportedWhenPickingAndRefreshing()
        {
            // An empty model.xml is not valid XML, so connecting to the model throws; the test
            // expects one report for the pick and another for Refresh, 2 in all.
            File.WriteAllText(Path.Combine(TestModel.Open(), "model.xml"), "");
            using (BrivoRixColourByAttributeForm form = TestModel.Show<BrivoRixColourByAttributeForm>())
            {
                int reports = 0;
                Action check = TestModel.WhenShown<Form>(box => reports++);
                TestModel.Find<ComboBox>(form, "mAttributeComboBox").SelectedItem = "Date Fabricated";
                check();
                Assert.Empty(Legend(form));

                check = TestModel.WhenShown<Form>(box => reports++);
                TestModel.Find<Button>(form, "mRefreshButton").PerformClick();
                check();
                Assert.Equal(2, reports);
            }
        }

        [Fact]
        public void ResetAppliesTheStandardRepresentation()
        {
            TestModel.Open();
            using (BrivoRixColourByAttributeForm form = TestModel.Show<BrivoRixColourByAttributeForm>())
            {
                // Reset writes the representation name standard, with no attribute picked first.
                string output = Output(() => TestModel.Find<Button>(form, "mResetButton").PerformClick());

                Assert.Equal("SetRepresentation: standard", output.Trim());
            }
        }

        [Fact]
        public void TheRepresentationCyclesColoursAndEndsWithAllAndTheGroupWriterUsesStx()
        {
            string folder = Path.GetDirectoryName(TestModel.Open());
            List<Color> palette = new List<Color> {Color.Red, Color.Lime, Color.Blue};
            string representationPath = Path.Combine(folder, "test.rep");
            // Four names and three colours: the colours cycle, so e, the fourth name, gets the
            // first colour's integer again, and a final All row in dark gray brings the count to
            // 5.
            RepresentationWriter.WriteRepresentation(representationPath, new List<string> {"a b", "c", "d", "e"}, palette);
            string[] representation = File.ReadAllLines(representationPath);

            Assert.Equal("Count= 5", representation[3]);
            List<string> rows = representation.Select((line, index) => index).Where(index => representation[index] == "SECTION_OBJECT_REP")
                .Select(index => representation[index + 2] + " " + representation[index + 3] + " " + representation[index + 4])
                .ToList();
            Assert.Equal(new[] {"a\u0002b 355 10 ", "c 65380 10 ", "d 16711780 10 ", "e 355 10 ", "All " + Color.DarkGray.GetTeklaColourInteger() + " 5 "}, rows);
            // Checks that GetTeklaColourInteger gives Blue and Navy different integers.
            Assert.NotEqual(Color.Navy.GetTeklaColourInteger(), Color.Blue.GetTeklaColourInteger());

            string groupPath = Path.Combine(folder, "test.PObjGrp");
            ObjectGroupWriter.WriteStringObjectGroup(groupPath, false, "MY KEY", "My Name", "a value");
            Assert.Equal(new[] {"co_part ", "MY\u0002KEY", "My\u0002Name", "== ", "albl_Equals ", "\"a\u0002value\""}, File.ReadAllLines(groupPath).Skip(8).Take(6));
        }
    }
}
