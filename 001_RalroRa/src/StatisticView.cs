/*
 * A user control that pairs a left side bar of buttons, in three groups, with a right-hand panel
 * showing one statistics page at a time. A button click passes the button's name to showPage,
 * which calls selectButton to expand that button's group and check it, hides every cached page,
 * then shows the cached page for that name or creates, docks and caches a new one. Login sets
 * which buttons are visible by user type and opens the preview page. Logout disposes and forgets
 * all pages. The classes after the control are plain field holders whose lists start empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections;

namespace RalroRa
{
    public partial class StatisticView : UserControl
    {
        /// <summary>
        /// The button currently checked, or null; selectButton unchecks it before checking a new
        /// one, and logout clears it.
        /// </summary>
        private ButtonItem selectBtn;
        /// <summary>
        /// Page cache keyed by button name, such as "btnSpeed"; each value is also a child of
        /// panel2, and the loops here cast every value to UserControl.
        /// </summary>
        public Hashtable ctrlList = new Hashtable();
        public FormWait formWait = new FormWait();
        public StatisticView()
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
        }
        public void setLogoutStatus()
        {
            formWait.hideInfo();
            // Disposing a control also removes it from panel2, and clearing the table makes the
            // next showPage after login build fresh pages.
            foreach (UserControl ctrl in ctrlList.Values)
                ctrl.Dispose();
            ctrlList.Clear();

            // Hidden on logout; setLoginStatus sets both again from the next user's type.
            btnFactory.Visible = false;
            sideBarPanelItem3.Visible = false;

            if (selectBtn != null)
            {
                selectBtn.Checked = false;
                selectBtn = null;
            }
        }
        public void setLoginStatus()
        {
            // Only users whose Type is 0 see the factory button and the third group; any other
            // type keeps them hidden.
            btnFactory.Visible = (FormMain.user.Type == 0);
            sideBarPanelItem3.Visible = (FormMain.user.Type == 0);
            // Login always opens the preview page, building it again because logout emptied the
            // cache.
            showPage("btnPreview");
        }
        /// <summary>
        /// Returns the page now shown, or null for a name with no case below; in that case every
        /// page stays hidden.
        /// </summary>
        public UserControl showPage(string text)
        {
            selectButton(text);

            // Hiding all pages first leaves at most one visible in panel2; a newly created page is
            // visible by default, so only a cached one needs Show.
            foreach (UserControl ctrl in ctrlList.Values)
                ctrl.Hide();

            // The Hashtable indexer returns null for a missing key, so a first visit falls into
            // the creation switch.
            UserControl page = ctrlList[text] as UserControl;
            if (page == null)
            {
                switch (text)
                {
                    case "btnPreview":
                        // Only the preview page is given this view when it is built.
                        page = new StatPreview(this);
                        break;
                    case "btnMileage":
                        page = new StatMileage();
                        break;
                    case "btnOffline":
                        page = new StatOffline();
                        break;
                    case "btnSpeed":
                        page = new StatSpeed();
                        break;
                    case "btnAlarm":
                        page = new StatAlarm();
                        break;
                    case "btnQueryOffline":
                        page = new QueryOffline();
                        break;
                    case "btnOnline":
                        page = new StatOnline();
                        break;
                    case "btnOnService":
                        page = new StatOnService();
                        break;
                    case "btnFactory":
                        page = new StatFactory();
                        break;
                    case "btnOperator":
                        page = new QueryOpHis();
                        break;
                    case "btnOrder":
                        page = new QueryOrderHis();
                        break;
                    case "btnVersion":
                        page = new QuerySW();
                        break;
                    default:
                        page = null;
                        break;
                }
                if (page != null)
                {
                    page.Dock = DockStyle.Fill;
                    this.panel2.Controls.Add(page);
                    // The null check above means this Add never meets a duplicate key, which
                    // Hashtable would reject.
                    this.ctrlList.Add(text, page);
                }
            }
            else
                page.Show();

            return page;
        }
        /// <summary>
        /// Keeps the side bar in step with the page shown, also when showPage is called from code
        /// rather than from a click.
        /// </summary>
        public void selectButton(string text)
        {
            ButtonItem newSel = null;
            switch (text)
            {
                case "btnPreview":
                    sideBar1.ExpandedPanel = sideBarPanelItem1;
                    newSel = btnPreview;
                    break;
                case "btnMileage":
                    sideBar1.ExpandedPanel = sideBarPanelItem1;
                    newSel = btnMileage;
                    break;
                case "btnOffline":
                    sideBar1.ExpandedPanel = sideBarPanelItem1;
                    newSel = btnOffline;
                    break;
                case "btnSpeed":
                    sideBar1.ExpandedPanel = sideBarPanelItem1;
                    newSel = btnSpeed;
                    break;
                case "btnAlarm":
                    sideBar1.ExpandedPanel = sideBarPanelItem1;
                    newSel = btnAlarm;
                    break;
                case "btnQueryOffline":
                    sideBar1.ExpandedPanel = sideBarPanelItem2;
                    newSel = btnQueryOffline;
                    break;
                case "btnOnline":
                    sideBar1.ExpandedPanel = sideBarPanelItem2;
                    newSel = btnOnline;
                    break;
                case "btnOnService":
                    sideBar1.ExpandedPanel = sideBarPanelItem2;
                    newSel = btnOnService;
                    break;
                case "btnFactory":
                    sideBar1.ExpandedPanel = sideBarPanelItem2;
                    newSel = btnFactory;
                    break;
                case "btnOperator":
                    sideBar1.ExpandedPanel = sideBarPanelItem3;
                    newSel = btnOperator;
                    break;
                case "btnOrder":
                    sideBar1.ExpandedPanel = sideBarPanelItem3;
                    newSel = btnOrder;
                    break;
                case "btnVersion":
                    sideBar1.ExpandedPanel = sideBarPanelItem3;
                    newSel = btnVersion;
                    break;
            }
            // Unchecking before checking means choosing the same button twice leaves it checked.
            if (selectBtn != null)
            {
                selectBtn.Checked = false;
            }
            if (newSel != null)
            {
                newSel.Checked = true;
                selectBtn = newSel;
            }
        }
        /// <summary>
        /// Every side bar button in the designer is wired here, so its Name must match a case in
        /// showPage and selectButton.
        /// </summary>
        private void buttonItem_Click(object sender, EventArgs e)
        {
            ButtonItem btnItem = sender as ButtonItem;
            showPage(btnItem.Name);
        }

       
        
    }

    /// <summary>
    /// One string pair, the element type of JsonNumResult.data.
    /// </summary>
    public class KeyValue
    {
        public string key;
        public string value;
    }
    /// <summary>
    /// A code plus a list of key and value pairs; the list starts empty rather than null.
    /// </summary>
    public class JsonNumResult
    {
        public int code;
        public List<KeyValue> data = new List<KeyValue>();
    }
    
    /// <summary>
    /// One vehicle record with its team, device and phone fields; JsonInfoResult holds a list of
    /// these.
    /// </summary>
    public class StandardItem
    {
        public int carId;
        public string carNO;
        public int teamId;
        public string teamName;
        public int iSec;
        public string machineNO;
        public string simNO;
        public string driverTel;
    }
    public class JsonInfoResult
    {
        public int code;
        public int type;
        public List<StandardItem> data = new List<StandardItem>();
    }
    
    /// <summary>
    /// Same shape as JsonInfoResult, but its items are JsonLackItem.
    /// </summary>
    public class JsonLackInfoResult
    {
        public int code;
        public int type;
        public List<JsonLackItem> data = new List<JsonLackItem>();
    }
    /// <summary>
    /// Like StandardItem without iSec and with an added password field.
    /// </summary>
    public class JsonLackItem
    {
        public int carId;
        public string carNO;
        public int teamId;
        public string teamName;
        public string machineNO;
        public string simNO;
        public string driverTel;
        public string password;
    }
    /// <summary>
    /// One vehicle record with its team, parent team, last position time and install time kept as
    /// strings.
    /// </summary>
    public class JsonLastPosItem
    {
        public int carId;
        public string teamName;
        public string parentTeamName;
        public string carNO;
        public string lastPosTime;
        public string phone;
        public string driverTel;
        public string installTime;
        public string machineNO;
    }
    public class JsonLastPosResult
    {
        public int code;
        public int type;
        public List<JsonLastPosItem> data = new List<JsonLastPosItem>();
    }
}
