/*
 * Builds the main window in code: a File menu, a status bar and a FormConfiguration shown as a
 * pane that fills the client area. Open and Save each run a new file dialog limited to .xml files
 * and pass the chosen path to OpenSettings or SaveSettings. Those hand the path to the pane's
 * LoadFromFile or SaveToFile and report success, or the exception's message, in the status bar
 * instead of letting it escape.
 */
namespace TCLogger.Forms
{
    using System;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms;
    using TCLogger.Units;

    /// <summary>The TC Logger's main window: the logger's configuration, and its settings file.</summary>
    public class FormMain : MetroForm
    {
        const string SettingsFilter = "TC Logger settings (*.xml)|*.xml";

        /// <summary>
        /// TopLevel must be false before a Form can be added to another control's Controls; Windows
        /// Forms throws otherwise.
        /// </summary>
        internal readonly FormConfiguration Configuration = new FormConfiguration { TopLevel = false, Dock = DockStyle.Fill };
        internal readonly ToolStripStatusLabel Status = new ToolStripStatusLabel();

        public FormMain()
        {
            Text = "TC Logger";
            ClientSize = new System.Drawing.Size(375, 660);
            Globals.ThemeUpdate(this);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&Open...", null, (s, e) => Ask(new OpenFileDialog(), OpenSettings));
            file.DropDownItems.Add("&Save...", null, (s, e) => Ask(new SaveFileDialog(), SaveSettings));
            file.DropDownItems.Add("E&xit", null, (s, e) => Close());
            menu.Items.Add(file);
            StatusStrip status = new StatusStrip();
            status.Items.Add(Status);
            // Adding the pane first keeps it at the front of the z-order. Docking lays out the
            // back-most controls first, so the menu and the status strip claim their edges before
            // the Fill pane takes the rest.
            Controls.Add(Configuration);
            Controls.Add(menu);
            Controls.Add(status);
            MainMenuStrip = menu;
            // A form added as a child control stays hidden until it is shown.
            Configuration.Show();
        }

        void Ask(FileDialog dialog, Func<string, bool> action)
        {
            using (dialog)
            {
                dialog.Filter = SettingsFilter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    action(dialog.FileName);
            }
        }

        /// <summary>Reads the settings file into the form; a file that cannot be read is reported in the status bar.</summary>
        public bool OpenSettings(string FileName)
        {
            try
            {
                Configuration.LoadFromFile(FileName);
                Status.Text = "Opened " + FileName;
                return true;
            }
            catch (Exception e)
            {
                // When the exception wraps another one, the inner exception's message is shown.
                Status.Text = "Cannot open " + FileName + ": " + (e.InnerException ?? e).Message;
                return false;
            }
        }

        public bool SaveSettings(string FileName)
        {
            try
            {
                Configuration.SaveToFile(FileName);
                Status.Text = "Saved " + FileName;
                return true;
            }
            catch (Exception e)
            {
                Status.Text = "Cannot save " + FileName + ": " + e.Message;
                return false;
            }
        }
    }
}
