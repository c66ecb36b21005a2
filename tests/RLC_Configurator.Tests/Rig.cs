/*
 * Builds the real MainForm, can start RlcDevice.exe under mono on Link with a given detector
 * count, and gives tests access by name to controls, tool strip items and grid cells. A WinForms
 * timer closes open message boxes every 100 ms, records each text in Boxes and returns Answer;
 * while FilePath is set it also fills in and confirms file dialogs. Every helper that triggers UI
 * pumps Application.DoEvents, so handlers and the timer run on the test thread, and WaitFor polls
 * in the same way. Parallel test runs are turned off for the assembly because every rig uses the
 * same link.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RLC_Configurator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RLC_Configurator.Tests
{
    // A MainForm as Program makes it, shown, with the controller stand-in on its own pty link.
    public sealed class Rig : IDisposable
    {
        public const string Link = "/dev/ttyUSB9";
        public readonly MainForm Form;
        /// <summary>
        /// Texts of every box closed so far, in order; nothing clears it while the rig lives.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// While null, file dialogs are not answered.
        /// </summary>
        public string FilePath;
        Process device;
        /// <summary>
        /// Written from the process's output-reading thread, so every access takes its lock.
        /// </summary>
        readonly List<string> deviceLines = new List<string>();
        readonly System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer();

        public Rig(int detectors = -1)
        {
            // A negative count, the default, means no device process and no port added.
            if (detectors >= 0)
                StartDevice(detectors);
            // StartDevice returns only after the process's first output line, so the device is
            // running before the form exists.
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
            boxCloser.Interval = 100;
            boxCloser.Tick += (s, e) => CloseBoxes();
            boxCloser.Start();
            if (detectors >= 0)
            {
                var ports = (ToolStripComboBox)Item("toolStripComboBoxCOMPorts");
                // Adding and selecting the link runs the form's port-selection handler.
                ports.Items.Add(Link);
                ports.SelectedItem = Link;
            }
        }

        void StartDevice(int detectors)
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            var psi = new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(dir, "RlcDevice.exe") + "\" " + Link + " " + detectors)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            device = Process.Start(psi);
            device.OutputDataReceived += (s, e) => { if (e.Data != null) lock (deviceLines) deviceLines.Add(e.Data); };
            device.BeginOutputReadLine();
            // Waits up to 10 s for a first line; if the process has exited, its stderr becomes the
            // exception message, and on a plain timeout the rig goes on.
            WaitFor(() => DeviceLines.Count > 0 || device.HasExited, 10000);
            if (device.HasExited) throw new Exception(device.StandardError.ReadToEnd());
        }

        public List<string> DeviceLines { get { lock (deviceLines) return deviceLines.ToList(); } }

        void CloseBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Forms are told apart by private fields of the platform's dialog classes: "owner"
                // marks a file dialog and "msgbox_text" a message box, and any other form is
                // skipped.
                var owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                if (owner != null && FilePath != null)
                {
                    var dialog = (FileDialog)owner.GetValue(f);
                    Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    ((ComboBox)field("fileNameComboBox")).Text = FilePath;
                    ((Button)field("openSaveButton")).PerformClick();
                    // With FilePath null, a file dialog falls through to the msgbox_text check,
                    // finds no such field and stays open.
                    continue;
                }
                var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null)
                    continue;
                Boxes.Add((string)text.GetValue(f));
                // Setting DialogResult closes the modal box and hands Answer back to its caller.
                f.DialogResult = Answer;
            }
        }

        public bool DeviceSaid(string line)
        {
            // Returns false after 3 s if the line never appears, so Assert.True fails.
            WaitFor(() => DeviceLines.Contains(line), 3000);
            return DeviceLines.Contains(line);
        }

        public static void Key(Control control, Keys key)
        {
            // OnKeyDown is protected, so it is invoked directly; no KeyPress or KeyUp follows.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        public T Get<T>(string name) where T : Control
        {
            // Single throws if the name is missing or appears more than once anywhere in the form.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public ToolStripItem Item(string name)
        {
            var strips = new[] { "menuStrip1", "toolStrip1", "statusStrip1", "toolSniffer" }.Select(n => Get<ToolStrip>(n).Items)
                .Concat(new[] { Get<DataGridView>("gridDetectors").ContextMenuStrip.Items });
            // Searches the main menu, the toolbar, the status strip, the sniffer strip and then
            // the grid's context menu; First throws if no strip holds the name.
            return strips.Select(items => Find(items, name)).First(i => i != null);
        }

        static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                // Depth-first, and it recurses only into ToolStripMenuItem drop-downs; the first
                // match wins.
                var found = item.Name == name ? item : item is ToolStripMenuItem ? Find(((ToolStripMenuItem)item).DropDownItems, name) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        public void Tab(string page)
        {
            Get<TabControl>("tabControlMain").SelectedTab = Get<TabPage>(page);
            Application.DoEvents();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public void Menu(string item)
        {
            Item(item).PerformClick();
            Application.DoEvents();
        }

        public string Cell(string grid, string column, int row)
        {
            var value = Get<DataGridView>(grid)[column, row].Value;
            return value == null ? "" : value.ToString();
        }

        public void Select(params int[] rows)
        {
            var grid = Get<DataGridView>("gridDetectors");
            // Clearing first makes the selection exactly the given rows; it always acts on
            // gridDetectors.
            grid.ClearSelection();
            foreach (int r in rows)
                grid.Rows[r].Selected = true;
        }

        public static void WaitFor(Func<bool> done, int ms)
        {
            var sw = Stopwatch.StartNew();
            // Returns quietly on timeout, so callers assert afterwards.
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // The timer stops before the form is disposed, then the device is killed and awaited
            // so the link is free for the next rig.
            boxCloser.Stop();
            Form.Dispose();
            if (device != null)
            {
                device.Kill();
                device.WaitForExit();
            }
        }
    }
}
