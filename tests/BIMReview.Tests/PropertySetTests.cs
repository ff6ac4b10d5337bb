/*
 * Tests that property sets (.sps files) are created, ticked, restored, deleted and read back by
 * driving the dialogs through their named controls. Each test first calls TestModel.Open, which
 * points TEKLA_MODEL at a fresh temporary copy of the sample model, so the forms find an empty
 * attributes folder. Dialogs are modal, so the work inside them is queued with TestModel.WhenShown
 * before the click that opens them. The returned check runs afterwards and rethrows any assertion
 * that failed inside the dialog. New and Ticked wrap the two steps the main test repeats.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BIMReview.Tests
{
    public class PropertySetTests
    {
        /// <summary>
        /// Arms the handler before clicking, because PerformClick blocks in the modal loop of
        /// NewPropertySetForm until the timer's action presses OK.
        /// </summary>
        private static void New(BrivoRixPropertySetForm dialog, string name)
        {
            Action check = TestModel.WhenShown<NewPropertySetForm>(newSet =>
            {
                TestModel.Find<TextBox>(newSet, "mNameTextBox").Text = name;
                TestModel.Find<Button>(newSet, "mOKButton").PerformClick();
            });
            TestModel.Find<Button>(dialog, "mNewButton").PerformClick();
            // Rethrows here anything that failed inside the name dialog, once the click has
            // returned.
            check();
        }

        /// <summary>
        /// Looks only one level below the roots, category then key, so a ticked category node is
        /// never returned itself; names come out in tree order.
        /// </summary>
        private static List<string> Ticked(TreeView tree)
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(root => root.Nodes.Cast<TreeNode>()).Where(node => node.Checked).Select(node => node.Name).ToList();
        }

        [Fact]
        public void PropertySetsAreMadeTickedRestoredAndDeletedFromTheEnquireForm()
        {
            string attributes = Path.Combine(TestModel.Open(), "attributes");
            string steel = Path.Combine(attributes, "Steel.sps");
            using (BrivoRixQuickEnquireForm form = TestModel.Show<BrivoRixQuickEnquireForm>())
            {
                // Every step below runs inside the modal loop of the property set dialog, and
                // check at the end of the test surfaces its failures.
                Action check = TestModel.WhenShown<BrivoRixPropertySetForm>(dialog =>
                {
                    ComboBox sets = TestModel.Find<ComboBox>(dialog, "mTemplateCombo");
                    TreeView assemblyTree = TestModel.Find<TreeView>(dialog, "mAssemblyTreeView");
                    TreeView partTree = TestModel.Find<TreeView>(dialog, "mPartTreeView");

                    // Creating a set selects it in the combo and writes its file at once, before
                    // anything is ticked.
                    New(dialog, "Steel");
                    Assert.Equal("Steel", sets.SelectedItem);
                    Assert.True(File.Exists(steel));

                    // A single key ticked by mouse goes to the assembly list, while ticking the
                    // AssemblyCategories root ticks both of its keys, as the part assertion shows.
                    TestModel.Click(assemblyTree.Nodes["Progress"].Nodes["SM_DATE_FABRICATED"]);
                    TestModel.Click(partTree.Nodes["AssemblyCategories"]);
                    // A category with no keys reads back as one empty string (see the last test),
                    // so those entries are filtered out before comparing.
                    Assert.Equal(new[] {"SM_DATE_FABRICATED"}, PropertySetReader.ReadAssemblyKeys(steel).SelectMany(keys => keys.Item2).Where(key => key != ""));
                    Assert.Equal(new[] {"SM_QS_CATEGORY", "SM_QS_UNIT"}, PropertySetReader.ReadPartKeys(steel).SelectMany(keys => keys.Item2));

                    // A new set starts with nothing ticked, and selecting Steel again restores its
                    // ticks from the file.
                    New(dialog, "Empty");
                    Assert.Empty(Ticked(assemblyTree).Concat(Ticked(partTree)));
                    sets.SelectedItem = "Steel";
                    Assert.Equal(new[] {"SM_DATE_FABRICATED"}, Ticked(assemblyTree));
                    Assert.Equal(new[] {"SM_QS_CATEGORY", "SM_QS_UNIT"}, Ticked(partTree));

                    // Deleting removes the file and leaves no selection; a second click with
                    // nothing selected leaves Empty in the list.
                    TestModel.Find<Button>(dialog, "mDeleteButton").PerformClick();
                    Assert.False(File.Exists(steel));
                    Assert.Null(sets.SelectedItem);
                    TestModel.Find<Button>(dialog, "mDeleteButton").PerformClick();
                    Assert.Equal(new[] {"Empty"}, sets.Items.Cast<string>());
                });
                TestModel.Find<Button>(form, "mPropertySetsButton").PerformClick();
                check();

                // Once the dialog closes, the enquire form's own combo lists only the sets that
                // remain.
                Assert.Equal(new[] {"Empty"}, TestModel.Find<ComboBox>(form, "mPropertySetCombo").Items.Cast<string>());
            }
        }

        [Fact]
        public void AModelThatCannotBeReadIsReportedAndTheFormsClose()
        {
            // An empty model.xml cannot be read. Each form is expected to report this in a modal
            // Form, such as a message box, and end up hidden.
            File.WriteAllText(Path.Combine(TestModel.Open(), "model.xml"), "");
            foreach (Func<Form> show in new Func<Form>[] {TestModel.Show<BrivoRixQuickEnquireForm>, TestModel.Show<BrivoRixPropertySetForm>})
            {
                bool reported = false;
                // Form matches any visible modal dialog, and it must be armed before show()
                // because the report appears while the form is being shown.
                Action check = TestModel.WhenShown<Form>(box => reported = true);
                using (Form form = show())
                {
                    check();
                    Assert.True(reported);
                    Assert.False(form.Visible);
                }
            }
        }

        [Fact]
        public void EnquireShowsTheSetsAttributesOfTheSelectedObjects()
        {
            string attributes = Path.Combine(TestModel.Open(), "attributes");
            // Writes the set directly, with one assembly category of three keys and two part
            // categories of one key each.
            PropertySetWriter.Write(
                Path.Combine(attributes, "Status.sps"),
                new List<Tuple<string, List<string>>> {Tuple.Create("Progress", new List<string> {"SM_ASS_FAB_BY", "SM_ON_SITE", "SM_DATE_FABRICATED"})},
                new List<Tuple<string, List<string>>>
                {
                    Tuple.Create("AssemblyCategories", new List<string> {"SM_QS_UNIT"}),
                    Tuple.Create("MaterialandPurchasingDetails", new List<string> {"SM_PO_NUMBER"})
                });
            using (BrivoRixQuickEnquireForm form = TestModel.Show<BrivoRixQuickEnquireForm>())
            {
                ListView rows = TestModel.Find<ListView>(form, "mAttributeListView");
                TestModel.Find<ComboBox>(form, "mPropertySetCombo").SelectedItem = "Status";

                // Each row is its cells joined by "|": object GUID, label and value. The date
                // follows the current culture's short pattern, and an attribute with no value
                // gives an empty last cell.
                Assert.Equal(
                    new[]
                    {
                        TestModel.SelectedAssembly + "|Fabricated By|Acme Steel",
                        TestModel.SelectedAssembly + "|On Site|Yes",
                        TestModel.SelectedAssembly + "|Date Fabricated|" + new DateTime(2026, 1, 1).ToString("d"),
                        TestModel.SelectedPart + "|QS Unit|2.500",
                        TestModel.SelectedPart + "|Purchase Order Number|"
                    },
                    rows.Items.Cast<ListViewItem>().Select(row => string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))));

                // With the selection emptied, Refresh leaves no rows.
                new Tekla.Structures.Model.UI.ModelObjectSelector().Select(new ArrayList());
                TestModel.Find<Button>(form, "mRefreshButton").PerformClick();
                Assert.Empty(rows.Items);
            }
        }

        [Fact]
        public void APropertySetReadsBackWithoutAMissingSectionAndWithAnEmptyKeyList()
        {
            // Writes outside the model's attributes folder, under a name with a space, so no form
            // lists it.
            string path = Path.Combine(Path.GetDirectoryName(TestModel.Open()), "round trip.sps");
            // A null part list writes no part section, and an empty key list reads back as a
            // single empty string.
            PropertySetWriter.Write(path, new List<Tuple<string, List<string>>> {Tuple.Create("Progress", new List<string>())}, null);

            Tuple<string, List<string>> progress = PropertySetReader.ReadAssemblyKeys(path).Single();
            Assert.Equal("Progress", progress.Item1);
            Assert.Equal(new[] {""}, progress.Item2);
            Assert.Empty(PropertySetReader.ReadPartKeys(path));

            // Writing again replaces the whole file, so the earlier assembly section is gone. An
            // empty part key list reads back as an empty list.
            PropertySetWriter.Write(path, null, new List<Tuple<string, List<string>>> {Tuple.Create("Progress", new List<string>())});
            Assert.Empty(PropertySetReader.ReadAssemblyKeys(path));
            Assert.Empty(PropertySetReader.ReadPartKeys(path).Single().Item2);
        }
    }
}
