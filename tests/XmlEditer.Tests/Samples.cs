using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace XmlEditer.Tests
{
    /// <summary>Input files and folders made for the tests.</summary>
    public static class Samples
    {
        /// <summary>
        /// A file with a plain, a data-list and a combo column, row heights, colours, wrap and a
        /// comment row.
        /// </summary>
        public const string Fxml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Sample Separate="","">
  <ColumnsInfo>
    <Name HeaderText=""Name"" Width=""120"" List=""Normal"" />
    <Tags HeaderText=""Tags"" Width=""80"" List=""DataList"" />
    <Kind HeaderText=""Kind"" Width=""90"" List=""ComboList"" />
  </ColumnsInfo>
  <RowsInfo><Row0 Height=""30"" /><Row1 Height=""22"" /><Row2 Height=""22"" /></RowsInfo>
  <DataList><Column Key=""Tags""><Data>a</Data><Data>b</Data></Column></DataList>
  <ComboList><Column Key=""Kind""><Data>x</Data><Data>y</Data></Column></ComboList>
  <List>
    <Data><Name BackColor=""255,0,0"" FontColor=""0,0,255"" Wrap=""True"">n1</Name><Tags BackColor=""255,255,255"" FontColor=""0,0,0"" Wrap=""False""><Data>a</Data><Data>b</Data></Tags><Kind BackColor=""255,255,255"" FontColor=""0,0,0"" Wrap=""False"">x</Kind></Data>
    <!--note-->
    <Data><Name BackColor=""255,255,255"" FontColor=""0,0,0"" Wrap=""False"">n2</Name><Tags BackColor=""255,255,255"" FontColor=""0,0,0"" Wrap=""False""><Data>b</Data></Tags><Kind BackColor=""255,255,255"" FontColor=""0,0,0"" Wrap=""False"">y</Kind></Data>
  </List>
</Sample>
";

        /// <summary>A new empty folder.</summary>
        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xmleditertest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes the sample file into a new folder and returns its path.</summary>
        public static string WriteFxml(string name = "Sample.fxml", string text = Fxml)
        {
            string path = Path.Combine(NewDir(), name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>The program's temp folder for backups.</summary>
        public static string TempFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BELSAFEN", "GPEDIT", "temp"); }
        }

        public static XmlGridView Grid(XmlDataWindow window)
        {
            return Ui.Field<XmlGridView>(window, "XgvViewer");
        }

        /// <summary>Clicks a menu item or button of a form by its field name.</summary>
        public static void Click(object form, string name)
        {
            object item = Ui.Field<object>(form, name);
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }

        /// <summary>Types a value into a grid cell through the cell editor, as a user does.</summary>
        public static void Type(XmlGridView grid, int column, int row, string value)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.EndEdit();
        }

        /// <summary>Selects the cells of a rectangle, the last one current.</summary>
        public static void Select(XmlGridView grid, int column1, int row1, int column2, int row2)
        {
            grid.ClearSelection();
            grid.CurrentCell = grid[column2, row2];
            for (int r = row1; r <= row2; r++)
                for (int c = column1; c <= column2; c++)
                    grid[c, r].Selected = true;
        }

        /// <summary>Moves the mouse or presses keys through xdotool, as a user does, and gives the
        /// program time to take them.</summary>
        public static void Xdo(string args)
        {
            System.Diagnostics.Process.Start("xdotool", args).WaitForExit();
            Thread.Sleep(300);
        }

        /// <summary>Clicks (or as "how" says) the middle of an area of a control, by default all of it.</summary>
        public static void ClickOn(Control control, Func<Rectangle> area = null, string how = "click 1")
        {
            Point point = Ui.Run(() =>
            {
                Rectangle r = area == null ? control.ClientRectangle : area();
                return control.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            });
            Xdo("mousemove " + point.X + " " + point.Y + " " + how);
        }

        /// <summary>
        /// The record of a logging xdg-open that is put first on the PATH, so that no test reaches
        /// the system's opener: one target a line.
        /// </summary>
        static readonly string OpenerLog = MakeOpener();

        static string MakeOpener()
        {
            string dir = NewDir();
            string script = Path.Combine(dir, "xdg-open");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> '" + dir + "/opened.log'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            return Path.Combine(dir, "opened.log");
        }

        /// <summary>Waits up to five seconds for the opener to be handed this target.</summary>
        public static bool Opened(string target)
        {
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
                if (File.Exists(OpenerLog) && File.ReadAllLines(OpenerLog).Contains(target))
                    return true;
            return false;
        }
    }
}
