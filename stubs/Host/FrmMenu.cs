/*
 * Stand-in for the host program that loads account plug-ins: a menu form that builds one
 * AppPlugin, shows its form and calls Start, Stop and ResetCount from three buttons.
 */
using System;
using System.Windows.Forms;
using Obsalin;

namespace Host
{
    public class FrmMenu : Form
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new FrmMenu());
        }

        public FrmMenu()
        {
            var plugin = new AppPlugin(new Account { Code = "demo", Id = "1" }, this);
            Text = plugin.Name();
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
            bar.Controls.Add(Button("Start", () => plugin.Start()));
            bar.Controls.Add(Button("Stop", plugin.Stop));
            bar.Controls.Add(Button("Reset", plugin.ResetCount));
            Controls.Add(bar);
            ClientSize = new System.Drawing.Size(300, 40);
            Shown += (sender, e) => plugin.PluginForm().Show(this);
        }

        private static Button Button(string text, Action click)
        {
            var button = new Button { Text = text };
            button.Click += (sender, e) => click();
            return button;
        }
    }
}
