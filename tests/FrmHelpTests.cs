/*
 * Tests the help form against a throwaway working directory. The constructor makes a fresh random
 * temp folder and sets it as current, and Dispose restores the old directory and then deletes the
 * folder. Because of this, the form only ever sees the Help files that the test itself writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HL7_Analyst;
using Xunit;

namespace HL7.Tests
{
    public class FrmHelpTests : IDisposable
    {
        private readonly String oldDir = Environment.CurrentDirectory;
        private readonly String dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FrmHelpTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            // The old directory is restored before the delete so that the process is no longer
            // using the folder being removed.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ListsTopicsAndShowsTheSelectedOne()
        {
            Directory.CreateDirectory("Help");
            File.WriteAllText(Path.Combine("Help", "Segments.rtf"), @"{\rtf1\ansi Segments topic\par}");
            File.WriteAllText(Path.Combine("Help", "Components.rtf"), @"{\rtf1\ansi Components topic\par}");
            File.WriteAllText(Path.Combine("Help", "notes.txt"), "not a topic");

            // Show is needed before the controls are checked, because the list is filled once the
            // form is shown.
            using (frmHelp form = new frmHelp())
            {
                form.Show();
                ListBox list = (ListBox)form.Controls["lbHelpItems"];
                // Topic names come back sorted and without their extension, and notes.txt is left
                // out, so only .rtf files count as topics.
                Assert.Equal(new[] { "Components", "Segments" }, list.Items.Cast<String>());

                // Index 1 is Segments, since Components sorts ahead of it.
                list.SelectedIndex = 1;
                Assert.Contains("Segments topic", form.Controls["rtbHelpDocument"].Text);
            }
        }

        [Fact]
        public void NoHelpFolderListsNothing()
        {
            using (frmHelp form = new frmHelp())
            {
                form.Show();
                Assert.Empty(((ListBox)form.Controls["lbHelpItems"]).Items);
            }
        }
    }
}
