/*
 * Shows a title label and a PropertyGrid for either a Car or a Team. Each update call builds the
 * matching ViewInfo wrapper and hands it to the grid. It keeps that wrapper in vInfo so the Edit
 * and Dial buttons act on whichever record was shown last. The title colour follows the tree
 * node's colour, except that white becomes black.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{

    public class InfoView : UserControl
    {
        private ViewInfo vInfo;
        private System.ComponentModel.IContainer components = null;
        private PropertyGrid propertyGrid;
        private Panel panel1;
        private Button buttonEdit;
        private Button buttonDial;
        private Panel panel3;
        private Label labelTitle;
        private TableLayoutPanel tableLayoutPanel1;

        public InfoView()
        {
            InitializeComponent();
            propertyGrid.SelectedObject = null;
            propertyGrid.PropertySort = PropertySort.Categorized;
        }

        /// <summary>
        /// Sizes the title font from the label's height. Example: for a 279×55 label, strLen =
        /// 279/(55/5) = 25 and the base size is 27.5. A 20-character title that measures too wide
        /// gets scale 25/20/2.5 = 0.5, giving size 13.75.
        /// </summary>
        private void updateFont(string cont)
        {
            int strLen = (int)(((float)this.labelTitle.Width) /
                ((float)this.labelTitle.Height / (float)5));
            float scale = 1;
            Font newFont = new Font(this.labelTitle.Font.FontFamily, 
                ((float)this.labelTitle.Height) * (float)0.5 * scale);
            // newFont is used only to measure the text. Empty text measures zero width, so the
            // division by cont.Length is never reached.
            if (TextRenderer.MeasureText(cont, newFont).Width > this.labelTitle.Width)
            {
                scale = ((float)strLen) / ((float)cont.Length) / ((float)2.5);
            }

            Font tempFont = new Font(this.labelTitle.Font.FontFamily,
            ((float)this.labelTitle.Height) * (float)0.5 * scale);

            this.labelTitle.Font = tempFont;
            this.labelTitle.Text = cont;
        }
        public void update(Car gps)
        {
            if (gps.Node.ForeColor != Color.White)
            {
                this.labelTitle.ForeColor = gps.Node.ForeColor;
            }
            else
            {
                this.labelTitle.ForeColor = Color.Black;
            }

            updateFont(gps.Node.Text);
            propertyGrid.SelectedObject = null;
            GpsInfo gpsInfo;
            // A Ttype of 1 selects CarInfo, and any other value selects ManInfo.
            if (gps.Ttype == 1)
                gpsInfo = new CarInfo();
            else
                gpsInfo = new ManInfo();
            gpsInfo.update(gps);
            propertyGrid.SelectedObject = gpsInfo;
            vInfo = gpsInfo;
            Refresh();
        }

        public void update(Team team)
        {
            this.labelTitle.Text = team.TeamNode.Text;
            if (team.TeamNode.ForeColor != Color.White)
            {
                this.labelTitle.ForeColor = team.TeamNode.ForeColor;
            }
            else
            {
                this.labelTitle.ForeColor = Color.Black;
            }

            updateFont(team.TeamNode.Text);
            propertyGrid.SelectedObject = null;

            TeamInfo gpsInfo = new TeamInfo();
            gpsInfo.update(team);
            propertyGrid.SelectedObject = gpsInfo;
            vInfo = gpsInfo;
            Refresh();
            
        }

        private void buttonEdit_Click(object sender, System.EventArgs e)
        {
            if (vInfo != null)
                vInfo.OpenEdit();
        }

        private void buttonDial_Click(object sender, System.EventArgs e)
        {
            // Opens the editor only when the phone text has five or fewer characters. The designer
            // also creates this button hidden.
            if (vInfo != null && vInfo.GetPhone().Length<=5)
            {
                vInfo.OpenEdit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 (buttons) and panel3 (title) are docked to the top, and the grid fills the
        /// remainder.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonDial = new Button();
            this.buttonEdit = new Button();
            this.panel3 = new Panel();
            this.labelTitle = new Label();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new Point(0, 97);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = PropertySort.Categorized;
            this.propertyGrid.Size = new Size(279, 410);
            this.propertyGrid.TabIndex = 81;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(279, 42);
            this.panel1.TabIndex = 82;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.buttonDial, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonEdit, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(279, 42);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // buttonDial
            // 
            this.buttonDial.Dock = DockStyle.Fill;
            this.buttonDial.Image = Properties.Resources.btmsg;
            this.buttonDial.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonDial.Location = new Point(3, 3);
            this.buttonDial.Name = "buttonDial";
            this.buttonDial.Size = new Size(134, 36);
            this.buttonDial.TabIndex = 0;
            this.buttonDial.Text = "拨  号";
            this.buttonDial.UseVisualStyleBackColor = true;
            this.buttonDial.Visible = false;
            this.buttonDial.Click += new System.EventHandler(this.buttonDial_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Dock = DockStyle.Fill;
            this.buttonEdit.Location = new Point(143, 3);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(133, 36);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "编  辑";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelTitle);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(279, 55);
            this.panel3.TabIndex = 84;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = DockStyle.Fill;
            this.labelTitle.Font = new Font("宋体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.Location = new Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(279, 55);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // InfoView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "InfoView";
            this.Size = new Size(279, 507);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
