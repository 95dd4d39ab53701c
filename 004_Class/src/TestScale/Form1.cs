using System;
using System.Drawing;
using System.Windows.Forms;
using Quanotra.TouchScale;

namespace TestScale
{
    /// <summary>
    /// The legal weight display showing the live weight of the scale, with buttons for zero, tare and print label.
    /// </summary>
    public class Form1 : Form
    {
        private readonly IScaleFunctions scale = ScaleFunctionsProvider.GetInstance();
        private readonly Timer timer = new Timer();

        public Form1()
        {
            LegalCertificationPart legalPart = new LegalCertificationPart(new Parameters().TouchScaleDeviceType);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            buttons.Controls.Add(this.NewButton("Zero", () => this.scale.Zero()));
            buttons.Controls.Add(this.NewButton("Tare", () => this.scale.Tare()));
            buttons.Controls.Add(this.NewButton("Print label", () =>
            {
                this.scale.AddLabelElement(2, this.scale.WeightInfo.NetWeight.ToString("F3") + "kg", 1);
                return this.scale.PrintLabel();
            }));
            this.Text = "TestScale";
            this.ClientSize = new Size(legalPart.Width, legalPart.Height + buttons.Height);
            this.Controls.Add(legalPart);
            this.Controls.Add(buttons);
            this.timer.Interval = 200;
            this.timer.Tick += (sender, e) =>
            {
                this.scale.RefreshWeightInfo();
                legalPart.RefreshDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                legalPart.PowerInfo = this.scale.GetPowerInfo();
            };
            this.timer.Start();
            this.FormClosed += (sender, e) => this.timer.Stop();
        }

        private Button NewButton(string text, Func<bool> action)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += (sender, e) => this.Text = "TestScale - " + text + (action() ? "" : " failed");
            return button;
        }
    }
}
