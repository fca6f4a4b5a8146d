using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmGdeRu
    {
        private FlowLayoutPanel Bar;
        private Label LblKeyword;
        private TextBox Keyword;
        private Button BtnSettings;
        private DataGridView Grid;
        private Label LblCount;

        private void InitializeComponent()
        {
            this.Bar = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Top };
            this.LblKeyword = new Label { AutoSize = true, Text = "Keyword" };
            this.Keyword = new TextBox { Width = 250 };
            this.BtnSettings = new Button { AutoSize = true, Text = "Settings" };
            this.Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.LblCount = new Label { Dock = DockStyle.Bottom };
            this.Keyword.TextChanged += this.Keyword_TextChanged;
            this.BtnSettings.Click += this.BtnSettings_Click;
            this.Bar.Controls.AddRange(new Control[] { LblKeyword, Keyword, BtnSettings });
            this.Controls.AddRange(new Control[] { Grid, LblCount, Bar });
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "FrmGdeRu";
        }
    }
}
