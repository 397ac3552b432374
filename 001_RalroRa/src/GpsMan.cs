/*
 * Holds two UI pieces for a team record. TeamInfo wraps a Team as read-only, categorised
 * properties for a PropertyGrid, and it supplies the edit and phone hooks that InfoView calls.
 * FormPosMap shows the team's position as a draggable point on a map. It records drags through a
 * callback and, on OK, writes the new position into the Team before sending it to the server. The
 * reply handler restores the saved position unless the reply is a JSON object with success true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;

namespace RalroRa
{
    /// <summary>
    /// update must run before any getter, OpenEdit or GetPhone is used, because each of them
    /// dereferences team, which starts out null.
    /// </summary>
    class TeamInfo : ViewInfo
    {
        private Team team;
        [CategoryAttribute("\t组信息"), DescriptionAttribute("组ID")]
        public int 组ID { get { return team.TeamID; } }

        [CategoryAttribute("\t组信息"), DescriptionAttribute("组名称")]
        public string 组名称 { get { return team.TeamName; } }

        [CategoryAttribute("\t组信息"), DescriptionAttribute("组密码")]
        public string 组密码 { get { return team.Password; } }
        [CategoryAttribute("\t组信息"), DescriptionAttribute("联系地址")]
        public string 联系地址 { get { return team.TeamAddress; } }

        [CategoryAttribute("\t组信息"), DescriptionAttribute("联系电话")]
        public string 联系电话 { get { return team.TeamTel; } }
        [CategoryAttribute("\t组信息"), DescriptionAttribute("联系人")]
        public string 联系人 { get { return team.TeamLinkman; } }
        [CategoryAttribute("\t组信息"), DescriptionAttribute("创建日期")]
        public string 创建日期 { get { return team.JoinTime; } }
        /// <summary>
        /// Both balances are shown as text with 次 appended rather than as numbers.
        /// </summary>
        [CategoryAttribute("\t组信息"), DescriptionAttribute("年费余额")]
        public string 年费余额 { get { return team.Unitbalance + "次"; } }
        [CategoryAttribute("\t组信息"), DescriptionAttribute("终身余额")]
        public string 终身余额 { get { return team.Lifebalance + "次"; } }

        public void update(Team team)
        {
            this.team = team;
        }
        public override void OpenEdit()
        {
            FormMain.m_mainform.OpenTeamSetting(team, FormMain.user);
        }
        /// <summary>
        /// InfoView's dial button decides whether to open the editor from the length of this value.
        /// </summary>
        public override string GetPhone()
        {
            return team.TeamTel;
        }

    }


    public class FormPosMap : FormUntitle
    {
        private Team team;
        /// <summary>
        /// lng and lat hold the latest point from a drag or from buttonAdd. oldLng and oldLat keep
        /// the pre-send values so a failed update can roll them back.
        /// </summary>
        private float lng;
        private float lat;
        private float oldLng;
        private float oldLat;
        private bool fMovePoi;
        private IContainer components = null;
        private DevComponents.DotNetBar.ButtonX button1;
        private Panel panel2;
        private Panel panel3;
        private MapBrowserHY map;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonAdd;

        public FormPosMap(Team team)
        {
            InitializeComponent();
            SetFormStyle(false, false, false, true, false, "Poi位置信息", true);
            this.team = team;
            map.InitHighwayMap(null, OnMapInited);
        }
        private void OnMapInited()
        {
            // Draws the team's stored position, passing onMovePoi so that later drags are reported
            // back to the form.
            map.drawPoi(0, team.Lng, team.Lat, true, onMovePoi);
        }
        private void onMovePoi(float lng,float lat)
        {
            this.lng = lng;
            this.lat = lat;
            fMovePoi = true;
        }

        /// <summary>
        /// Places the point at fixed coordinates but does not set fMovePoi. OK therefore sends
        /// nothing unless the point is dragged afterwards.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            lng = 110.397f;
            lat = 36.917f;
            map.drawPoi(0, lng, lat, true, onMovePoi);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // team is changed before the request is sent. OnUpdateToServer relies on oldLng and
            // oldLat to undo the change if the server refuses.
            if (fMovePoi)
            {
                oldLng = team.Lng;
                oldLat = team.Lat;
                team.Lng = lng;
                team.Lat = lat;
                Ajax.Ajax_team_updateTeam(team, Ajax.enumTeamInfoUpdate.Pos, OnUpdateToServer);
            }

        }
        public void OnUpdateToServer(string json, object obj)
        {
            // A null reply or any reply not starting with { counts as failure. A missing success
            // key reads as null and also counts as failure.
            JObject result = json != null && json.StartsWith("{") ? JObject.Parse(json) : null;
            bool success = result != null && (bool?)result["success"] == true;
            if (!success)
            {
                team.Lng = oldLng;
                team.Lat = oldLat;
                MessageBox.Show("位置更新失败");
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
        /// panel2, docked to the bottom, holds the three buttons, and panel3 fills the rest with
        /// the map. SetChildIndex orders the children so the docking resolves correctly.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPosMap));
            this.button1 = new DevComponents.DotNetBar.ButtonX();
            this.panel2 = new Panel();
            this.buttonAdd = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.panel3 = new Panel();
            this.map = new MapBrowserHY();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AccessibleRole = AccessibleRole.PushButton;
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(582, 10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(91, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "确定";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonAdd);
            this.panel2.Controls.Add(this.buttonCancel);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(1, 676);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(782, 45);
            this.panel2.TabIndex = 113;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AccessibleRole = AccessibleRole.PushButton;
            this.buttonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonAdd.Location = new Point(11, 11);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(91, 23);
            this.buttonAdd.TabIndex = 11;
            this.buttonAdd.Text = "描点";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(679, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(91, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "取消";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.map);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(1, 23);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(782, 653);
            this.panel3.TabIndex = 114;
            // 
            // map
            // 
            this.map.Dock = DockStyle.Fill;
            this.map.Location = new Point(0, 0);
            this.map.Name = "map";
            this.map.Size = new Size(782, 653);
            this.map.TabIndex = 54;
            // 
            // FormPosMap
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 722);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormPosMap";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
