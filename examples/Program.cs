/*
 * Loads or creates a robot and appends the parts named on the command line. It then edits those
 * parts in place and writes the whole robot back to the same file on close, using one serializer
 * for both load and save.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CS.Base.RobotDesign
{
    /// <summary>
    /// Example.exe FILE [TYPE...]: loads the robot from FILE (or starts a new one), adds one Init'd
    /// part per COMPONENT_ENUM name, shows the parts beside a PropertyGrid and saves FILE on close.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // With no arguments this throws before any window opens.
            string file = args[0];
            XmlSerializer xs = new XmlSerializer(typeof(RE_Interface));
            RE_Interface robot = new RE_Interface();
            if (File.Exists(file))
                using (StreamReader sr = new StreamReader(file))
                    robot = (RE_Interface)xs.Deserialize(sr);

            for (int i = 1; i < args.Length; i++)
            {
                RE_Component aComponent = new RE_Component();
                // Enum.Parse here is case-sensitive and throws on an unknown name.
                aComponent.Init((COMPONENT_ENUM)Enum.Parse(typeof(COMPONENT_ENUM), args[i]));
                robot.Components.Add(aComponent);
            }

            Form form = new Form();
            form.Text = file;
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            ListBox list = new ListBox();
            list.Dock = DockStyle.Left;
            // The grid edits the selected part object itself, so changes reach robot.Components
            // and get saved.
            list.SelectedIndexChanged += (s, e) => grid.SelectedObject = list.SelectedItem;
            list.Items.AddRange(robot.Components.ToArray());
            form.Controls.Add(grid);
            form.Controls.Add(list);
            // Selecting index 0 fires SelectedIndexChanged and fills the grid at startup.
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            form.FormClosed += (s, e) =>
            {
                // Overwrites the file on every close, even without edits.
                using (StreamWriter sw = new StreamWriter(file))
                    xs.Serialize(sw, robot);
            };
            Application.Run(form);
        }
    }
}
