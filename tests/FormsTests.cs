/*
 * Tests the control-tree extensions and ControlMatcher. FullName and ControlStack are checked on a
 * small nested form; then default preferences are loaded, changed values are saved to the user
 * preferences file, and these are loaded into a new form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using libEveMapNG.Utility.Forms;
using Xunit;

namespace libEveMapNG.Tests
{
    public class FormsTests
    {
        [Fact]
        public void BuildsFullNameSkippingUnnamedParents()
        {
            TextBox status = new TextBox { Name = "status1" };
            Panel unnamed = new Panel();
            unnamed.Controls.Add(status);
            Form top = new Form { Name = "top" };
            top.Controls.Add(unnamed);

            // The unnamed panel is left out of the dotted name but still appears in the stack,
            // which runs from the control up to the form.
            Assert.Equal("top.status1", status.FullName());
            Assert.Equal(new Control[] { status, unnamed, top }, status.ControlStack());
        }

        private static Form NewForm()
        {
            Form form = new Form { Name = "main" };
            form.Controls.Add(new TextBox { Name = "nameBox" });
            ToolStrip strip = new ToolStrip { Name = "strip" };
            strip.Items.Add(new ToolStripButton { Name = "boldButton" });
            form.Controls.Add(strip);
            return form;
        }

        [Fact]
        public void LoadsDefaultsThenSavedPreferences()
        {
            const string userFile = "/tmp/libEveMapNG.Tests.user.prefs.xml";
            // Removing the user file leaves only defaults for the first loads; loading twice must
            // give the same values as loading once.
            File.Delete(userFile);
            ControlMatcher matcher = ControlMatcher.GetInstance();
            Form form = NewForm();
            matcher.LoadControlPreferences(form);
            matcher.LoadControlPreferences(form);
            TextBox nameBox = (TextBox) form.Controls["nameBox"];
            ToolStripButton boldButton = (ToolStripButton) ((ToolStrip) form.Controls["strip"]).Items["boldButton"];
            Assert.Equal("default name", nameBox.Text);
            Assert.Equal(120, nameBox.Width);
            Assert.False(boldButton.Checked);

            nameBox.Text = "my name";
            boldButton.Checked = true;
            matcher.SaveControlPreferences(form);
            string saved = File.ReadAllText(userFile);
            // Both a form control and a ToolStrip item are saved as object elements named after
            // the control.
            Assert.Contains("<object name=\"nameBox\"", saved);
            Assert.Contains("<object name=\"boldButton\"", saved);

            form = NewForm();
            matcher.LoadControlPreferences(form);
            Assert.Equal("my name", form.Controls["nameBox"].Text);
            // The saved text and check state come back in a fresh form, while the width stays at
            // its default of 120.
            Assert.Equal(120, form.Controls["nameBox"].Width);
            Assert.True(((ToolStripButton) ((ToolStrip) form.Controls["strip"]).Items["boldButton"]).Checked);
        }
    }
}
