/*
 * Localizes WinForms and DotNetBar screens from string tables. LoadStrRes decrypts an XML resource
 * file into one hash table per dialog or menu. GetStrRes lookups in those tables then drive
 * ChangeDialogStr and the ChangeMenu methods, which walk a control or menu tree and overwrite each
 * text that has a non-empty entry under its name. The reverse path, GetConStr and the
 * GetConStrMenu methods, walks the same kinds of trees and collects the current name/text pairs
 * into formStrDataList, which ExportXml writes out and clears. enFile produces the encrypted .data
 * files that LoadStrRes reads, while ExcelToXml, AllResToExcel and ExportToXml move tables between
 * spreadsheet, text and XML forms.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Text; 


namespace RalroRa
{
    public class LanguageChange
    {

        /// <summary>
        /// Name/text pairs gathered in tree order by GetConStr, GetConStrMenuTool and
        /// GetConStrMenuCon; duplicate names are kept as separate entries, and ExportXml writes the
        /// list and then clears it.
        /// </summary>
        public List<FormStrData> formStrDataList = new List<FormStrData>();
        /// <summary>
        /// One control's name and its displayed text; for list-like controls the text is the
        /// entries joined with ';'.
        /// </summary>
        public class FormStrData
        {
            public String name;
            public String text;
            public FormStrData(string m_name,string m_text)
            {
                this.name = m_name;
                this.text = m_text;
            }
        }

        /// <summary>
        /// Rows read from spreadsheets by ExcelToXml; nothing here clears it, so each call adds to
        /// the rows of earlier calls and writes them all.
        /// </summary>
        List < LangClass> listLangClass = new List<LangClass>();
        
        /// <summary>
        /// One spreadsheet row: the first five cells in order, with absent cells left as empty
        /// strings.
        /// </summary>
        public class LangClass
        {
            public String num = "";
            public String conName ="";
            public String formName ="";
            public String resCn = "";
            public String resEn = "";
        }


        /// <summary>
        /// str is a path relative to Config.APP_PATH without the .data suffix; LoadStrRes appends
        /// .data, so passing localize//en-US.xml matches the file enFile writes.
        /// </summary>
        public LanguageChange(String str)
        {
            StrRes = str;
        }
        /// <summary>
        /// Encrypts each source XML that exists into a sibling file with .data appended, which is
        /// the form LoadStrRes decrypts; a missing source is skipped without error.
        /// </summary>
        public void enFile()
        {
            String xmlCn = Config.APP_PATH + @"localize//zh-Hans.xml";
            String xmlEn = Config.APP_PATH + @"localize//en-US.xml";
            if (File.Exists(xmlCn))
            {
                File.WriteAllBytes(xmlCn + ".data", RegCodeMgr.DESEncrypt(File.ReadAllBytes(xmlCn)));
            }
            if (File.Exists(xmlEn))
            {
                File.WriteAllBytes(xmlEn + ".data", RegCodeMgr.DESEncrypt(File.ReadAllBytes(xmlEn)));
            }
        }

        private String StrRes;

        /// <summary>
        /// One table per dialog or menu, mapping control name to text; each table also holds the
        /// dialog's own caption under the dialog's name.
        /// </summary>
        private List<Hashtable> hashList = new List<Hashtable>();
        /// <summary>
        /// Maps a dialog or menu name to its index in hashList, stored as a boxed int. Example: a
        /// first dialog node with name FormMain and text Main holding one item btnOk/OK gives
        /// hashTable["FormMain"] = 0 and hashList[0] = {FormMain: Main, btnOk: OK}.
        /// </summary>
        private Hashtable hashTable = new Hashtable();

        /// <summary>
        /// Rebuilds both tables from the decrypted file and returns false if the file is absent or
        /// any step throws. Both sections share hashTable, so a name repeated across Dialogs and
        /// Menus, or within one node, makes Hashtable.Add throw and the load ends with false,
        /// leaving only the nodes read so far.
        /// </summary>
        public bool LoadStrRes()
        {
            try
            {
                // Cleared first so a reload replaces the previous language instead of merging into
                // it; a failed load therefore leaves the tables partly filled or empty, not
                // holding the old language.
                hashList.Clear();
                hashTable.Clear();
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the document are not
                // fetched.
                xmlDoc.XmlResolver = null;

                string StrResXml = Config.APP_PATH + StrRes+".data";
                if (File.Exists(StrResXml))
                {
                    // The .data file holds DES-encrypted bytes; they are decrypted in memory and
                    // parsed without writing plain XML to disk.
                    Stream stream = new MemoryStream(RegCodeMgr.DESDecrypt(File.ReadAllBytes(StrResXml)));
                    xmlDoc.Load(stream);

                }
                else
                {
                    return false;
                }

                // A missing /GPS/Dialogs section makes SelectSingleNode return null and the loop
                // throw, which the catch turns into false. Every child must be an element with
                // name and text attributes, since a comment node or an absent attribute also
                // throws.
                foreach (XmlNode DialogNode in xmlDoc.SelectSingleNode("/GPS/Dialogs").ChildNodes)
                {
                    Hashtable DialogHash = new Hashtable();
                    String name = DialogNode.Attributes["name"].Value;
                    String txt = DialogNode.Attributes["text"].Value; ;
                    // The index is read before the Add below, so it equals the position this table
                    // will take in hashList.
                    hashTable.Add(name, hashList.Count);
                    // The dialog's own caption is stored in its table under the dialog's name,
                    // which is how ChangeDialogStr finds the top-level control's text.
                    DialogHash.Add(name, txt);
                    foreach (XmlNode ItemNode in DialogNode.ChildNodes)
                    {
                        name = ItemNode.Attributes["name"].Value;
                        txt = ItemNode.Attributes["text"].Value;
                        DialogHash.Add(name, txt);
                    }
                    hashList.Add(DialogHash);
                }
                // Menus go through the same steps into the same tables, so a menu is looked up
                // exactly like a dialog, with its name as formName.
                foreach (XmlNode DialogNode in xmlDoc.SelectSingleNode("/GPS/Menus").ChildNodes)
                {
                    Hashtable DialogHash = new Hashtable();
                    String name = DialogNode.Attributes["name"].Value;
                    String txt = DialogNode.Attributes["text"].Value; ;
                    hashTable.Add(name, hashList.Count);
                    DialogHash.Add(name, txt);
                    foreach (XmlNode ItemNode in DialogNode.ChildNodes)
                    {
                        name = ItemNode.Attributes["name"].Value;
                        txt = ItemNode.Attributes["text"].Value;
                        DialogHash.Add(name, txt);
                    }
                    hashList.Add(DialogHash);
                }
                return true;
            }
            catch (Exception err)
            {
                FormMain.logger.AddErr(err);
                return false;
            }
        }


        /// <summary>
        /// Appends every loaded entry to the file named value + str, relative to the working
        /// directory, as UTF-8 lines of the form num+dialog+name+text. Dialogs follow Hashtable
        /// enumeration order, not file order.
        /// </summary>
        public void AllResToExcel(string str)
        {
           
            // The second argument true appends to an existing file rather than overwriting it.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(@"value" + str, true, System.Text.Encoding.UTF8);
                
            // Each dialog owns a block of 1000 numbers: the first dialog's entries get 100001,
            // 100002 and so on, and the next dialog starts at 101001. A dialog with more than 1000
            // entries reaches into the next block's numbers.
            int nnum = 100000;
            int nnum1 = 1;
            foreach (DictionaryEntry key0 in hashTable)
            {
                String name = key0.Key.ToString();
                foreach (DictionaryEntry key in hashList[Convert.ToInt32(key0.Value.ToString())])
                {
                    // Fields are joined with '+' and not escaped.
                    sw.WriteLine("" + (nnum + nnum1) + "+" + name + "+"+key.Key + "+" + key.Value);
                    nnum1++;
                }
                nnum1 = 1;
                nnum += 1000;
            }
            sw.Close();
        }
        /// <summary>
        /// Returns the text stored for conName in formName's table, or "" when either name is
        /// absent or reading it throws. Callers treat "" as no translation, so an entry whose text
        /// is empty leaves the control unchanged.
        /// </summary>
        private string GetStrRes(string formName, string conName)
        {
            String txt;
            if (hashTable.Contains(formName) && hashList[Convert.ToInt32(hashTable[formName].ToString())].Contains(conName))
            {
                try
                {
                    txt = hashList[Convert.ToInt32(hashTable[formName].ToString())][conName].ToString();
                }
                catch (Exception err)
                {
                    FormMain.logger.AddErr(err);
                    txt = "";
                }

            }
            else
            {
                return "";
            }
            return txt;
        }

        #region 读取字符串资源
        /// <summary>
        /// Looks up ResName in the table named ConstStr; returns "" when it is absent.
        /// </summary>
        public string GetStringRes(string ResName)
        {
            return GetStrRes("ConstStr", ResName);
        }

        /// <summary>
        /// Same lookup against the table named FormMain.
        /// </summary>
        public string GetFromMainRes(String ResName)
        {
            return GetStrRes("FormMain", ResName);
        }
        #endregion
        #region 转换对话框字符串资源

        /// <summary>
        /// Uses the control's own name as the table name, which suits a top-level form.
        /// </summary>
        public void ChangeDialogStr(Control control)
        {
            ChangeDialogStr(control, null);
        }

        /// <summary>
        /// Recursively overwrites texts under control from formName's table, keeping formName fixed
        /// through all nested containers so every descendant is looked up in the top form's table.
        /// Branches are tested in order and only the first matching type is handled; a child type
        /// that matches no branch is left untouched, and so are its children.
        /// </summary>
        public void ChangeDialogStr(Control control, String formName)
        {
            if (formName == null)
            {
                formName = control.Name;
            }
            // The control's own Text is looked up first. In the top call this is the dialog
            // caption stored under the dialog name; in recursive calls it is the container's
            // caption.
            if ("" != GetStrRes(formName, control.Name))
            {
                control.Text = GetStrRes(formName, control.Name);
            }
            foreach (Control childCon in control.Controls)
            {
                // Leaf controls: only Text changes, and their children are not visited.
                if ((childCon is System.Windows.Forms.Button) ||        
                    (childCon is System.Windows.Forms.Label) ||
                    (childCon is System.Windows.Forms.CheckBox) ||
                    (childCon is System.Windows.Forms.TextBox) ||
                    (childCon is DevComponents.DotNetBar.ButtonX) ||
                    (childCon is DevComponents.DotNetBar.LabelX) ||
                    (childCon is DevComponents.DotNetBar.Controls.CheckBoxX))
                {
                    if ("" != GetStrRes(formName, childCon.Name))
                    {
                        childCon.Text = GetStrRes(formName, childCon.Name);
                    }
                }

                else if (childCon is System.Windows.Forms.ComboBox)
                {
                    ComboBox temp = childCon as System.Windows.Forms.ComboBox;

                    if ("" != GetStrRes(formName, temp.Name))
                    {
                        // The entry lists the items separated by ';', and they replace Items by
                        // index. A shorter list leaves the later items unchanged, but a longer
                        // list makes the indexer throw.
                        String[] strTemp = GetStrRes(formName, temp.Name).Split(';');
                        for (int i = 0; i < strTemp.GetLength(0); i++)
                        {
                            temp.Items[i] = strTemp[i];
                        }
                    }
                }
                else if (childCon is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    DevComponents.DotNetBar.Controls.ComboBoxEx temp = childCon as DevComponents.DotNetBar.Controls.ComboBoxEx;

                    if ("" != GetStrRes(formName, temp.Name))
                    {
                        // Same ';' rule as the ComboBox branch.
                        String[] strTemp = GetStrRes(formName, temp.Name).Split(';');
                        for (int i = 0; i < strTemp.GetLength(0); i++)
                        {
                            temp.Items[i] = strTemp[i];
                        }
                    }
                }

                else if (childCon is DevComponents.DotNetBar.TabControl)
                {
                    DevComponents.DotNetBar.TabControl temp = childCon as DevComponents.DotNetBar.TabControl;
                    if ("" != GetStrRes(formName, temp.Name))
                    {
                        // One ';'-separated title per tab in index order; the loop below then
                        // visits the tab panels held in Controls.
                        String[] strTemp = GetStrRes(formName, temp.Name).Split(';');
                        for (int i = 0; i < strTemp.GetLength(0); i++)
                        {
                            temp.Tabs[i].Text = strTemp[i];
                        }
                    }
                    foreach (System.Windows.Forms.Control control1 in temp.Controls)
                    {
                        ChangeDialogStr(control1, formName);
                    }
                }
                else if (childCon is System.Windows.Forms.TabControl)
                {
                    TabControl temp = childCon as System.Windows.Forms.TabControl;
                    if ("" != GetStrRes(formName, temp.Name))
                    {
                        // Tab titles are set from the list first. The recursion into each TabPage
                        // then looks up the page's own name, and a match there overwrites the
                        // title set here.
                        String[] strTemp = GetStrRes(formName, temp.Name).Split(';');
                        for (int i = 0; i < strTemp.GetLength(0); i++)
                        {
                            temp.TabPages[i].Text = strTemp[i];
                        }
                    }
                    foreach (TabPage tp1 in temp.TabPages)
                    {
                        ChangeDialogStr(tp1, formName);
                    }
                }

                else if (childCon is DevComponents.DotNetBar.TabControlPanel)
                {
                    foreach (Control control1 in childCon.Controls)
                    {
                        ChangeDialogStr(control1, formName);
                    }
                }
                else if (childCon is DevComponents.DotNetBar.Controls.GroupPanel)
                {
                    // The caption is set here, and the recursive call below repeats the same
                    // lookup on the panel before visiting its children.
                    if ("" != GetStrRes(formName, childCon.Name))
                    {
                        childCon.Text = GetStrRes(formName, childCon.Name);
                    }
                    ChangeDialogStr(childCon, formName);
                }
                else if (childCon is System.Windows.Forms.GroupBox)
                {

                    // GroupBox and Panel get their own caption through the first lookup in the
                    // recursive call.
                    ChangeDialogStr(childCon, formName);
                }
                else if (childCon is System.Windows.Forms.Panel)
                {
                    ChangeDialogStr(childCon, formName);
                }
                else if(childCon is DevComponents.DotNetBar.Controls.ListViewEx)
                {
                    DevComponents.DotNetBar.Controls.ListViewEx temp = childCon as DevComponents.DotNetBar.Controls.ListViewEx;

                    if ("" != GetStrRes(formName, temp.Name))
                    {
                        // Column headers are renamed by index from the ';' list; more entries than
                        // columns makes the indexer throw.
                        String[] strTemp = GetStrRes(formName, temp.Name).Split(';');
                        for (int i = 0; i < strTemp.GetLength(0); i++)
                        {
                            temp.Columns[i].Text = strTemp[i];
                        }
                    }
                }
                else if (childCon is SplitterPanel)
                {
                    ChangeDialogStr(childCon, formName);
                }
                else if (childCon is SplitContainer)
                {
                    ChangeDialogStr(childCon, formName);
                }
                else if (childCon is UserControl)
                {
                    // Only the user control's children are visited; the user control's own Text is
                    // not looked up.
                    foreach (Control control1 in childCon.Controls)
                    {
                        ChangeDialogStr(control1, formName);
                    }
                }
                else if (childCon is DevComponents.DotNetBar.SideBar)
                {
                    // Side-bar panels and their button items are not Controls, so they are walked
                    // here by name. Each sub item is cast to ButtonItem by the foreach, so any
                    // other item type in SubItems throws.
                    foreach (DevComponents.DotNetBar.SideBarPanelItem item in (childCon as DevComponents.DotNetBar.SideBar).Panels)
                    {
                        if ("" != GetStrRes(formName, item.Name))
                        {
                            item.Text = GetStrRes(formName, item.Name);
                        }
                        foreach (DevComponents.DotNetBar.ButtonItem subitem in item.SubItems)
                        {
                            if ("" != GetStrRes(formName, subitem.Name))
                            {
                                subitem.Text = GetStrRes(formName, subitem.Name);
                            }
                        }
                    }
                }

                else if (childCon is System.Windows.Forms.RadioButton)
                {
                    if ("" != GetStrRes(formName, childCon.Name))
                    {
                        childCon.Text = GetStrRes(formName, childCon.Name);
                    }
                }
                else if (childCon is System.Windows.Forms.DateTimePicker)
                {
                    DateTimePicker temp = childCon as System.Windows.Forms.DateTimePicker;

                    if ("" != GetStrRes(formName, temp.Name))
                    {
                        // For date pickers the entry is a date format string and is assigned to
                        // CustomFormat, not Text.
                        temp.CustomFormat = GetStrRes(formName, temp.Name);
                    }
                }
                else if (childCon is System.Windows.Forms.ListView)
                {
                    ListView temp = childCon as System.Windows.Forms.ListView;
                    if ("" != GetStrRes(formName, temp.Name))
                    {
                        String[] strTemp = GetStrRes(formName, temp.Name).Split(';');
                        for (int i = 0; i < strTemp.GetLength(0); i++)
                        {
                            temp.Columns[i].Text = strTemp[i];
                        }
                    }
                }
            }
        }

        #endregion




        #region 转换菜单字符串资源
        /// <summary>
        /// Joins the enumerated values with ';', the inverse of Split(';') in ChangeDialogStr.
        /// Example: items A, B, C give "A;B;C". An empty sequence returns null, not "".
        /// </summary>
        private string GetElemStr(System.Collections.IEnumerator keys)
        {
            string strTemp = null;
            while (keys.MoveNext())
            {
                if (strTemp == null)
                {
                    // strTemp is null here, and null += s yields s, so the first value gets no
                    // leading separator.
                    strTemp += Convert.ToString(keys.Current);
                }
                else
                {
                    strTemp = strTemp + ";" + Convert.ToString(keys.Current);
                }
            }
            return strTemp;
        }
        #endregion

        #region 导出字符串str为xml文件


        /// <summary>
        /// Writes formStrDataList as Item elements under a Dialog root to xml//cn//str, relative to
        /// the working directory, then clears the list so the next form starts empty. The folder
        /// must already exist; on any failure the error is logged and the list is kept.
        /// </summary>
        public void ExportXml(String str)
        {
            try
            {
                XmlDocument dom = new XmlDocument();
                XmlDeclaration declaration = dom.CreateXmlDeclaration("1.0", "utf-8", null);
                dom.AppendChild(declaration);
                XmlElement elem = dom.CreateElement("", "Dialog", "");
                dom.AppendChild(elem);
                for (int i = 0; i < formStrDataList.Count; i++)
                {
                    XmlElement item = dom.CreateElement("Item");
                    item.SetAttribute("name", formStrDataList[i].name);
                    item.SetAttribute("text", formStrDataList[i].text);
                    elem.AppendChild(item);
                }

                dom.Save(@"xml//cn//" + str);
                formStrDataList.Clear();
            }
            catch (Exception err)
            {
                FormMain.logger.AddErr(err);
            }

        }
        #endregion
        #region 获取控件中字符串内容

        /// <summary>
        /// Collects name/text pairs from control and its descendants into formStrDataList,
        /// following most of ChangeDialogStr's type branches so the stored names are the ones it
        /// later looks up. Controls with empty text are skipped. Call ExportXml afterwards to write
        /// and clear the list.
        /// </summary>
        public void GetConStr(Control control)
        {
            if ("" != control.Text)
            {
                formStrDataList.Add(new FormStrData(control.Name, control.Text));
            }
            foreach (Control childCon in control.Controls)
            {
                if ((childCon is System.Windows.Forms.Button) ||
                    (childCon is System.Windows.Forms.Label) ||
                    (childCon is System.Windows.Forms.CheckBox) ||
                    (childCon is System.Windows.Forms.TextBox) ||
                    (childCon is DevComponents.DotNetBar.ButtonX) ||
                    (childCon is DevComponents.DotNetBar.LabelX)||
                    (childCon is DevComponents.DotNetBar.Controls.CheckBoxX))
                {
                    if ("" != childCon.Text)
                    {
                        formStrDataList.Add(new FormStrData(childCon.Name, childCon.Text));
                    }
                }

                else if (childCon is System.Windows.Forms.ComboBox)
                {
                    ComboBox temp = childCon as System.Windows.Forms.ComboBox;
                    // GetElemStr returns null for an empty item list, so IsNullOrEmpty skips combo
                    // boxes that have no items.
                    String strItem = GetElemStr(temp.Items.GetEnumerator());
                    if (!String.IsNullOrEmpty(strItem))
                    {
                        formStrDataList.Add(new FormStrData(childCon.Name, strItem));
                    }
                }
                else if (childCon is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    DevComponents.DotNetBar.Controls.ComboBoxEx temp = childCon as DevComponents.DotNetBar.Controls.ComboBoxEx;
                    String strItem = GetElemStr(temp.Items.GetEnumerator());
                    if (!String.IsNullOrEmpty(strItem))
                    {
                        formStrDataList.Add(new FormStrData(childCon.Name, strItem));
                    }
                }

                else if (childCon is DevComponents.DotNetBar.TabControl)
                {
                    DevComponents.DotNetBar.TabControl temp = childCon as DevComponents.DotNetBar.TabControl;
                    String strTabText = GetElemStr(temp.Tabs.GetEnumerator());
                    if ("" != strTabText)
                    {
                        formStrDataList.Add(new FormStrData(temp.Name, strTabText));
                    }
                    foreach (System.Windows.Forms.Control control1 in temp.Controls)
                    {
                        GetConStr(control1);
                    }
                }
                else if (childCon is System.Windows.Forms.TabControl)
                {
                    System.Windows.Forms.TabControl temp = childCon as System.Windows.Forms.TabControl;
                    // Page titles are gathered as strings so GetElemStr joins the page texts
                    // themselves.
                    List<String> tabTexts = new List<String>();
                    foreach (System.Windows.Forms.TabPage tp in temp.TabPages)
                    {
                        tabTexts.Add(tp.Text);
                    }
                    String strTabText = GetElemStr(tabTexts.GetEnumerator());
                    if ("" != strTabText)
                    {
                        formStrDataList.Add(new FormStrData(temp.Name, strTabText));
                    }
                    foreach (System.Windows.Forms.TabPage tp1 in temp.TabPages)
                    {
                        GetConStr(tp1);
                    }
                }

                else if (childCon is DevComponents.DotNetBar.TabControlPanel)
                {
                    foreach (Control control1 in childCon.Controls)
                    {
                        GetConStr(control1);
                    }
                }
                else if (childCon is DevComponents.DotNetBar.Controls.GroupPanel)
                {
                    if ("" != childCon.Text)
                    {
                        formStrDataList.Add(new FormStrData(childCon.Name, childCon.Text));
                    }
                    GetConStr(childCon);
                }
                else if (childCon is System.Windows.Forms.GroupBox)
                {

                    GetConStr(childCon);
                }
                else if (childCon is System.Windows.Forms.Panel)
                {
                    GetConStr(childCon);
                }
                else if (childCon is DevComponents.DotNetBar.Controls.ListViewEx)
                {
                    DevComponents.DotNetBar.Controls.ListViewEx temp = childCon as DevComponents.DotNetBar.Controls.ListViewEx;

                    // Header texts are joined with ';', matching how ChangeDialogStr splits them
                    // back onto Columns by index.
                    List<String> columnTexts = new List<String>();
                    foreach (ColumnHeader col in temp.Columns)
                    {
                        columnTexts.Add(col.Text);
                    }
                    String strTemp = GetElemStr(columnTexts.GetEnumerator());
                    if ("" != strTemp)
                    {
                        formStrDataList.Add(new FormStrData(childCon.Name, strTemp));
                    }
                }
                else if (childCon is System.Windows.Forms.SplitterPanel)
                {
                    GetConStr(childCon);
                }
                else if (childCon is System.Windows.Forms.SplitContainer)
                {
                    GetConStr(childCon);
                }
                else if(childCon is System.Windows.Forms.UserControl)
                {
                    foreach (Control control1 in childCon.Controls)
                    {
                        GetConStr(control1);
                    }
                }
                else if (childCon is DevComponents.DotNetBar.SideBar)
                {
                    foreach (DevComponents.DotNetBar.SideBarPanelItem item in (childCon as DevComponents.DotNetBar.SideBar).Panels)
                    {
                        if ("" != item.Text)
                        {
                            formStrDataList.Add(new FormStrData(item.Name, item.Text));
                        }
                        foreach (DevComponents.DotNetBar.ButtonItem subitem in item.SubItems)
                        {
                            if ("" != subitem.Text)
                            {
                                formStrDataList.Add(new FormStrData(subitem.Name, subitem.Text));
                            }
                        }
                    }
                }
                else if (childCon is System.Windows.Forms.RadioButton)
                {
                    if ("" != childCon.Text)
                    {
                        formStrDataList.Add(new FormStrData(childCon.Name, childCon.Text));
                    }
                }
            }
        }

        #endregion
        #region 导出菜单改变
        /// <summary>
        /// Overwrites the menu item's text and, recursively, the text of every non-separator
        /// drop-down item, all looked up in formName's table (the item's own name when formName is
        /// null). Every non-separator item must be a ToolStripMenuItem, since the cast throws for
        /// other ToolStrip item types.
        /// </summary>
        public void ChangeMenuTool(ToolStripMenuItem menu, String formName)
        {
            if (formName == null)
            {
                formName = menu.Name;
            }
            if ("" != GetStrRes(formName, menu.Name))
            {
                menu.Text = GetStrRes(formName, menu.Name);
            }
            foreach (Object tool in menu.DropDownItems)
            {
                if ((tool is ToolStripSeparator) == false)
                {
                    ChangeMenuTool((ToolStripMenuItem)tool, formName);
                }
            }
        }
        /// <summary>
        /// Starts the same walk from a context menu: first its own text, then each non-separator
        /// top-level item through ChangeMenuTool. formName defaults to the strip's name.
        /// </summary>
        public void ChangeMenuCon(ContextMenuStrip menu, String formName)
        {
            if (formName == null)
            {
                formName = menu.Name;
            }
            if ("" != GetStrRes(formName, menu.Name))
            {
                menu.Text = GetStrRes(formName, menu.Name);
            }
            foreach (Object tool in menu.Items)
            {
                if ((tool is ToolStripSeparator) == false)
                {
                    ChangeMenuTool((ToolStripMenuItem)tool, formName);
                }
            }
        }
        #endregion
        #region 获取菜单控件中字符串内容

        /// <summary>
        /// Collection counterpart of ChangeMenuTool: adds non-empty item texts to formStrDataList
        /// depth-first, with the same separator skip and cast rule.
        /// </summary>
        public void GetConStrMenuTool(ToolStripMenuItem menu)
        {
            if ("" != menu.Text)
            {
                formStrDataList.Add(new FormStrData(menu.Name, menu.Text));
            }
            foreach (Object tool in menu.DropDownItems)
            {
                if ((tool is ToolStripSeparator) == false)
                {
                    GetConStrMenuTool((ToolStripMenuItem)tool);
                }
            }
        }

        /// <summary>
        /// Same as GetConStrMenuTool, starting from a context menu's top-level items.
        /// </summary>
        public void GetConStrMenuCon(ContextMenuStrip menu)
        {
            if ("" != menu.Text)
            {
                formStrDataList.Add(new FormStrData(menu.Name, menu.Text));
            }
            foreach (Object tool in menu.Items)
            {
                if ((tool is ToolStripSeparator) == false)
                {
                    GetConStrMenuTool((ToolStripMenuItem)tool);
                }
            }
        }

        #endregion


        
        /// <summary>
        /// Lets the user pick a workbook, reads every row of every table in the loaded data set
        /// into listLangClass, and writes strXml with a ConstStr root holding one Item per
        /// accumulated row. Each Item takes its name from the second cell and its text from the
        /// fourth; the number, form name and fifth cell are read but not written. Cancelling the
        /// dialog returns without writing.
        /// </summary>
        public void ExcelToXml(String strXml)
        {
            OpenFileDialog dia = new OpenFileDialog();
            dia.Multiselect = false;              //该值确定是否可以选择多个文件
            dia.CheckFileExists = true;            //该值确定当用户输入不存在的文件名时是否显示警告.
            dia.DefaultExt = "xls";              //获取或设置用户没有在文件名中输入扩展名时，文件对话框添加到文件名中的默认扩展名。
            dia.Filter = "Excel2003(*.xls)|*.xls|Excel2007(*.xlsx)|*.xlsx";               ////获取或设置当前文件名筛选器字符串，该字符串决定对话框的“另存为文件类型”或“文件类型”框中出现的选择内容
            if (dia.ShowDialog() == DialogResult.OK)
            {
                System.Data.DataSet dataSet = ExcelTool.LoadDataFromExcel(dia.FileName);
                if (dataSet != null)
                {
                    foreach (System.Data.DataTable dt in dataSet.Tables)
                    {
                        
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            try
                            {
                                LangClass temp = new LangClass();
                                // A DBNull cell's ToString gives "", so empty cells become empty
                                // strings; rows shorter than five cells keep the LangClass
                                // defaults for the missing fields.
                                temp.num = (dr.ItemArray[0] == null ? "" : (dr.ItemArray[0].ToString() ?? ""));
                                if (dr.ItemArray.Length > 1)
                                {
                                    temp.conName = (dr.ItemArray[1] == null ? "" : (dr.ItemArray[1].ToString() ?? ""));
                                }
                                if (dr.ItemArray.Length > 2)
                                {
                                    temp.formName = (dr.ItemArray[2] == null ? "" : (dr.ItemArray[2].ToString() ?? ""));
                                }
                                if (dr.ItemArray.Length > 3)
                                {
                                    temp.resCn = (dr.ItemArray[3] == null ? "" : (dr.ItemArray[3].ToString() ?? ""));
                                }
                                if (dr.ItemArray.Length > 4)
                                {
                                    temp.resEn = (dr.ItemArray[4] == null ? "" : (dr.ItemArray[4].ToString() ?? ""));
                                }
                                listLangClass.Add(temp);
                            }
                            catch (Exception err)
                            {
                                // A failing row is logged and skipped; the remaining rows are
                                // still read.
                                FormMain.logger.AddErr(err);
                            }
                        }
                    }
                }
            }
            else
            {
                return;
            }

            // The document is saved even when the workbook yields no data set.
            XmlDocument dom = new XmlDocument();
            XmlDeclaration declaration = dom.CreateXmlDeclaration("1.0", "utf-8", null);
            dom.AppendChild(declaration);
            XmlElement elem = dom.CreateElement("", "ConstStr", "");
            dom.AppendChild(elem);
            
            for (int i = 0; i < listLangClass.Count ;i++)
            {
                 XmlElement item = dom.CreateElement("Item");
                 item.SetAttribute("name", listLangClass[i].conName);
                 item.SetAttribute("text", listLangClass[i].resCn);
                 elem.AppendChild(item);
            }
            dom.Save(strXml);
        }

        /// <summary>
        /// Writes the loaded tables back as a GPS root with one Dialog element per table and one
        /// Item per entry, and returns false on any exception. The dialog's own caption comes out
        /// as an ordinary Item, because it sits in the table under the dialog's name, and the
        /// Dialog text attribute is left empty.
        /// </summary>
        public bool ExportToXml(String strXml)
        {
            try
            {
                // A null encoding makes XmlTextWriter write UTF-8. No XML declaration is written,
                // since WriteStartDocument is not called.
                XmlTextWriter textWriter = new XmlTextWriter(strXml, null);

                // 写人根元素
                textWriter.WriteStartElement("GPS");
                // Dialogs come out in Hashtable enumeration order, and dialogs and menus alike
                // become Dialog elements directly under GPS.
                foreach (DictionaryEntry key0 in hashTable)
                {
                    String name = key0.Key.ToString();
                    textWriter.WriteStartElement("Dialog");
                    textWriter.WriteAttributeString("name", key0.Key.ToString());

                    textWriter.WriteAttributeString("text", "");
                    foreach (DictionaryEntry key in hashList[Convert.ToInt32(key0.Value.ToString())])
                    {
                        // 写入各子元素 属性文本形式
                        textWriter.WriteStartElement("Item");
                        textWriter.WriteAttributeString("name", key.Key.ToString());
                        textWriter.WriteAttributeString("text", key.Value.ToString());
                        textWriter.WriteEndElement();
                    }
                    textWriter.WriteEndElement();
                }
                // 关闭根元素
                textWriter.WriteEndElement();
                // 结束XML文档的写入
                textWriter.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool ExportToExcel()
        {
            return true;
        }
        public bool LoadStrResFromExcel(String str)
        {
            return true;
        }

        

    }
}
