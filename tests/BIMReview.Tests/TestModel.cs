using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// The model of the Tekla Structures stand-in is one per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BIMReview.Tests
{
    internal static class TestModel
    {
        internal const string SelectedAssembly = "8a45a4f4-682e-4eaf-8a68-b33c1c1f9cfd";
        internal const string SelectedPart = "f2b3dffd-a32e-4234-8623-314aa6347f73";

        /// <summary>
        /// Copies the sample model into a new folder of the given name and opens it.
        /// </summary>
        internal static string Open(string name = "SampleModel")
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), name);
            Directory.CreateDirectory(Path.Combine(folder, "attributes"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleModel", "model.xml"), Path.Combine(folder, "model.xml"));
            Environment.SetEnvironmentVariable("TEKLA_MODEL", folder);
            return folder;
        }

        /// <summary>
        /// Creates the form as Program does, and shows it.
        /// </summary>
        internal static T Show<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            return form;
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T) parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Toggles a tree node's tick as a mouse click does under Mono.
        /// </summary>
        internal static void Click(TreeNode node)
        {
            typeof(TreeNode).GetField("check_reason", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(node, TreeViewAction.ByMouse);
            node.Checked = !node.Checked;
        }

        /// <summary>
        /// Runs the action inside the modal loop of the next dialog of type T (a message box is a
        /// Form), then closes it.
        /// Call the returned check once the dialog has closed: it throws what the action threw.
        /// </summary>
        internal static Action WhenShown<T>(Action<T> action) where T : Form
        {
            Exception error = null;
            Timer timer = new Timer {Interval = 50};
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form == null) return;
                timer.Stop();
                try
                {
                    action(form);
                }
                catch (Exception exception)
                {
                    error = exception;
                }
                if (form.Visible) form.Close();
            };
            timer.Start();
            return () =>
            {
                timer.Dispose();
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            };
        }
    }
}
