/*
 * Lets the user edit email-sending settings and a receiver list, and keeps three copies in step:
 * the form's controls, the shared Communal state, and the XML file named by Communal.EmailCFGName.
 * Load copies Communal values into the controls and fills the checked list from Communal.EAlist,
 * then sets firstOpen so that later check changes are written back. Each XML helper reloads the
 * file, changes one part and saves it again, so each handler's change reaches disk at once. The
 * list box and Communal.EAlist are kept index-aligned, which item checks and deletions rely on.
 * Picture boxes act as buttons by swapping a released image and a pressed image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace RC
{
    public partial class FrmSystemSet : Form
    {
        /// <summary>
        /// Holds "true" or "false" after chk_RefreshClock changes, and is the text written to the
        /// refreshClock node; the initial "0" is only seen before the first change.
        /// </summary>
        string clockCheckState = "0";
        /// <summary>
        /// Mirrors chk_AutoUpLoad as "true" or "false" for FrmSystemSet_FormClosed. The designer
        /// default is unchecked, so when Load sets Checked to a stored true, CheckedChanged fires
        /// and this becomes "true". A stored false leaves "0", which close also reads as false.
        /// </summary>
        string autoUploadCheckState = "0";
        /// <summary>
        /// False while Load fills the receiver list, so ItemCheck changes raised then are not
        /// written to the XML file or Communal.EAlist; it is set true at the end of Load.
        /// </summary>
        bool firstOpen;
        /// <summary>
        /// 加密
        /// </summary>
        private string EncryptData;
        /// <summary>
        /// 解密
        /// </summary>
        private string DecryptData;
        #region Image
        /// <summary>
        /// Each button has two images: the ...1 image shows at rest and the ...2 image shows while
        /// the mouse button is held on it.
        /// </summary>
        Bitmap picAddSource1;
        Bitmap picAddSource2;
        Bitmap picDeleteSource1;
        Bitmap picDeleteSource2;
        Bitmap picSaveSource1;
        Bitmap picSaveSource2;
        Bitmap picTestSource1;
        Bitmap picTestSource2;
        #endregion
        public FrmSystemSet()
        {
            InitializeComponent();            

            #region 图片初始化

            // Picks the EN or CN image set from Language.LNG_Language; Load later replaces the
            // designer's CN images with the set chosen here.
            if (Language.LNG_Language == "EN")
            {
                picAddSource1 = global::RC.Properties.Resources.EN_AddEamil1;
                picAddSource2 = global::RC.Properties.Resources.EN_AddEamil2;
                picDeleteSource1 = global::RC.Properties.Resources.EN_EmailDelete1;
                picDeleteSource2 = global::RC.Properties.Resources.EN_EmailDelete2;
                picSaveSource1 = global::RC.Properties.Resources.EN_SaveEmail1;
                picSaveSource2 = global::RC.Properties.Resources.EN_SaveEmail2;
                picTestSource1 = global::RC.Properties.Resources.EN_Test1;
                picTestSource2 = global::RC.Properties.Resources.EN_Test2;
            }
            else if (Language.LNG_Language == "CN")
            {
                picAddSource1 = global::RC.Properties.Resources.CN_AddEamil1;
                picAddSource2 = global::RC.Properties.Resources.CN_AddEamil2;
                picDeleteSource1 = global::RC.Properties.Resources.CN_EmailDelete1;
                picDeleteSource2 = global::RC.Properties.Resources.CN_EmailDelete2;
                picSaveSource1 = global::RC.Properties.Resources.CN_SaveEmail1;
                picSaveSource2 = global::RC.Properties.Resources.CN_SaveEmail2;
                picTestSource1 = global::RC.Properties.Resources.CN_Test1;
                picTestSource2 = global::RC.Properties.Resources.CN_Test2;
            }

            #endregion
            
        }

        private void FrmSystemSet_Load(object sender, EventArgs e)
        {
            // The try/finally makes the control setup run even if the logo step throws; the inner
            // catch already swallows a missing or unreadable logo file and leaves pic_Logo empty.
            try
            {
                #region 加载Logo图片
                try
                {
                    // The logo is read from a Logo folder beside the executable.
                    Bitmap bmp = new Bitmap(Application.StartupPath + "\\Logo\\logo.png");
                    pic_Logo.Image = bmp;
                }
                catch (Exception) { }
                #endregion
            }
            finally
            {
                #region 设置控件显示语言
                grpReceive.Text = Language.LNG_ReceiverAddress;
                #endregion

                txtSmtp.Text = Communal.emailParameter.smtp.Trim();
                txtEmail.Text = Communal.emailParameter.sende.Trim();
                txtPassword.Text = Communal.emailParameter.pwd.Trim();
                txt_Topic.Text = Communal.emailParameter.topic.Trim();
                chk_Excel.Checked = Communal.emailParameter.chkExcel;
                chk_Pdf.Checked = Communal.emailParameter.chkPdf;
                // Setting Checked raises CheckedChanged when the value differs from the current
                // unchecked state, and that handler writes the value back to the XML file through
                // updateToXml.
                chk_RefreshClock.Checked = Communal.refreshClock;
                chk_AutoUpLoad.Checked = Communal.autoupload;
                #region 按钮初始化
                pic_ADD.Image = picAddSource1;
                pic_Delete.Image = picDeleteSource1;
                pic_Save.Image = picSaveSource1;
                pic_Test.Image = picTestSource1;
                #endregion

                TextBox6.Text = Language.LNG_SMTP;
                baseConfiguration.Text = Language.LNG_SystemSet;
                groupBox2.Text = Language.LNG_SetE;
                lb_sendEmail.Text = Language.LNG_SendEmail;
                lb_passowrd.Text = Language.LNG_Password;

                lb_topic.Text = Language.LNG_Topic;
                lb_attachment.Text = Language.LNG_Attachment;
                chk_AutoUpLoad.Text = Language.LNG_AutoSet;

                // Items are added in Communal.EAlist order with their stored check state, so list
                // index i and EAlist index i refer to the same address from here on.
                foreach (Communal.EmailAdd emailAdd in Communal.EAlist)
                {
                    clst_ReceiveAdd.Items.Add(emailAdd.email, emailAdd.chk);
                }
                firstOpen = true;
            }

        }

        /// <summary>
        /// add receive address to configuation xml file
        /// </summary>
        /// <param name="receiveAdd">value of node</param>
        /// <param name="xmlPath">the path of configuation file</param>
        private void addToXml(string receiveAdd, string xmlPath)
        {
            // The file is reloaded on each call, so earlier edits made by other handlers are kept.
            // A new receiver becomes an Address element with check="false" under the first
            // EmailAddress element, which matches the unchecked item that pic_ADD_Click adds to
            // the list.
            XmlDocument mydoc = new XmlDocument();
            // A null resolver stops the document from fetching external resources, such as
            // referenced DTDs, while it loads.
            mydoc.XmlResolver = null;
            mydoc.Load(xmlPath);
            if (mydoc != null)
            {
                XmlNode root = mydoc.SelectSingleNode("//EmailAddress");
                XmlElement element = mydoc.CreateElement(string.Empty, "Address", string.Empty);
                XmlText text = mydoc.CreateTextNode(receiveAdd);
                element.SetAttribute("check", "false");
                element.AppendChild(text);
                root.AppendChild(element);

                mydoc.Save(xmlPath);
            }
            else
            {
                Communal.CreateXML(xmlPath);
            }
        }

        /// <summary>
        /// delete some mail add in xml file
        /// </summary>
        /// <param name="deleteAdd"></param>
        /// <param name="xmlPath"></param>
        private void deleteToXml(string deleteAdd, string xmlPath)
        {
            XmlDocument mydoc = new XmlDocument();
            mydoc.XmlResolver = null;
            mydoc.Load(xmlPath);
            if (mydoc != null)
            {
                XmlNode root = mydoc.SelectSingleNode("//EmailAddress");
                // Each node is matched on the text of its first child, which is the text node
                // addToXml creates, so the address must be equal exactly, including case.
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.ChildNodes[0].InnerText == deleteAdd)
                    {
                        root.RemoveChild(node);
                    }
                }
                mydoc.Save(xmlPath);
            }
        }

        /// <summary>
        /// update xml node value
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <param name="upDateValue"></param>
        /// <param name="xmlPath"></param>
        private void updateToXml(string xmlnode, string upDateValue, string xmlPath)
        {
            XmlDocument mydoc = new XmlDocument();
            mydoc.XmlResolver = null;
            mydoc.Load(xmlPath);
            if (mydoc != null)
            {
                // xmlnode is an XPath such as "//System//refreshClock"; the node's whole text is
                // replaced, for example with "true" or "false" from the checkbox handlers.
                XmlNode root = mydoc.SelectSingleNode(xmlnode);
                root.InnerText = upDateValue;
                mydoc.Save(xmlPath);
            }
        }

        /// <summary>
        /// update the attribute of Item,and update the Configuation xml file
        /// </summary>
        /// <param name="emailAddress">the value of Item</param>
        /// <param name="checkState">the attribute values of Item</param>
        /// <param name="xmlPath"></param>
        private void updateXmlAttribute(string emailAddress, string checkState, string xmlPath)
        {
            XmlDocument mydoc = new XmlDocument();
            mydoc.XmlResolver = null;
            mydoc.Load(xmlPath);
            if (mydoc != null)
            {
                XmlNode root = mydoc.SelectSingleNode("//EmailAddress");
                // Every Address element whose text equals emailAddress gets the new check value.
                foreach (XmlElement element in root.ChildNodes)
                {
                    if (element.ChildNodes[0].InnerText == emailAddress)
                    {
                        element.SetAttribute("check", checkState);
                    }
                }
                mydoc.Save(xmlPath);

            }
        }

        private void chk_RefreshClock_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_RefreshClock.CheckState == CheckState.Checked)
            {
                clockCheckState = "true";
                // Unlike the auto-upload flag, the refresh flag reaches Communal at once instead
                // of on close.
                Communal.refreshClock = true;
            }
            else if (chk_RefreshClock.CheckState == CheckState.Unchecked)
            {
                clockCheckState = "false";
                Communal.refreshClock = false;
            }
            // The node is written on every change, including the change that Load triggers.
            updateToXml("//System//refreshClock", clockCheckState, Communal.EmailCFGName);
        }

        private void chk_AutoUpLoad_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_AutoUpLoad.CheckState == CheckState.Checked)
            {
                autoUploadCheckState = "true";
            }
            else if (chk_AutoUpLoad.CheckState == CheckState.Unchecked)
            {
                autoUploadCheckState = "false";
            }
            // Only the file is written here; Communal.autoupload is set later, in
            // FrmSystemSet_FormClosed.
            updateToXml("//System//autoUpLoad", autoUploadCheckState, Communal.EmailCFGName);
        }

        /// <summary>
        /// update the check state of an address in the checklist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clst_ReceiveAdd_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state takes effect, so CheckedItems.Count does not
            // yet include the item being checked. With three items already checked, a fourth gives
            // a count of 3, and it is set back to Unchecked before it ever shows.
            if (e.NewValue == CheckState.Checked)
            {
                if (clst_ReceiveAdd.CheckedItems.Count >= 3)
                {
                    MessageBox.Show(Language.LNG_MaximumAddress);
                    e.NewValue = CheckState.Unchecked;
                    return;
                }
            }

            // The new state goes to the item's check attribute in the file and to the
            // Communal.EAlist entry at e.Index.
            if (firstOpen)
            {
                string checkState = "false";
                if (e.NewValue == CheckState.Unchecked)
                {
                    checkState = "false";
                }
                else
                {
                    checkState = "true";
                }
                updateXmlAttribute(clst_ReceiveAdd.Items[e.Index].ToString(), checkState, Communal.EmailCFGName);

                Communal.emailAddList.email = clst_ReceiveAdd.Items[e.Index].ToString();
                switch (e.NewValue)
                {
                    case CheckState.Checked:
                        Communal.emailAddList.chk = true;
                        break;
                    case CheckState.Unchecked:
                        Communal.emailAddList.chk = false;
                        break;
                }
                // Replacing the entry at e.Index depends on the list box and EAlist sharing one
                // order; RemoveAt followed by Insert leaves every other entry where it was.
                Communal.EAlist.RemoveAt(e.Index);
                Communal.EAlist.Insert(e.Index, Communal.emailAddList);
            }
        }

        /// <summary>
        /// 关闭设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnok_Click(object sender, EventArgs e)
        {

        }

        ///<summary>
        ///更新EmailConfiguation.xml的一些数据
        ///</summary>
        private bool updateXmlEmailCNF(string xmlPath,string smtp, string sendAdd, string password,string topic,string pdfChecked,string excelChecked)
        {
            // Returns true only if loading, editing and saving all succeed; any exception gives
            // false, which pic_Save_Click reports as a save error. A node missing from the file is
            // skipped while the others are still written.
            try
            {
                XmlDocument mydoc = new XmlDocument();
                mydoc.XmlResolver = null;
                mydoc.Load(xmlPath);
                if (mydoc != null)
                {
                    // Each "//EmailCFG//x" path finds an x element anywhere below an EmailCFG
                    // element, and the first match is used.
                    XmlNode smtpnode = mydoc.SelectSingleNode("//EmailCFG//smtp");
                    if (smtpnode != null)
                    {
                        smtpnode.InnerText = smtp;
                    }

                    XmlNode sendAddnode = mydoc.SelectSingleNode("//EmailCFG//sendAddress");
                    if (sendAddnode != null)
                    {
                        sendAddnode.InnerText = sendAdd;
                    }

                    XmlNode passnode = mydoc.SelectSingleNode("//EmailCFG//password");
                    if (passnode != null)
                    {
                        passnode.InnerText = password;
                    }

                    XmlNode topicnode = mydoc.SelectSingleNode("//EmailCFG//topic");
                    if (topicnode != null)
                    {
                        topicnode.InnerText = topic;
                    }

                    XmlNode pdfnode = mydoc.SelectSingleNode("//EmailCFG//pdf");
                    if (pdfnode != null)
                    {
                        pdfnode.InnerText = pdfChecked;
                    }

                    XmlNode excelnode = mydoc.SelectSingleNode("//EmailCFG//excel");
                    if (excelnode != null)
                    {
                        excelnode.InnerText = excelChecked;
                    }
                }
                mydoc.Save(xmlPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void btntest_Click(object sender, EventArgs e)
        {
             
        }

        #region Picture Drag and Down

        private void pic_ADD_MouseDown(object sender, MouseEventArgs e)
        {
            pic_ADD.Image = picAddSource2;
        }

        private void pic_ADD_MouseUp(object sender, MouseEventArgs e)
        {
            pic_ADD.Image = picAddSource1;
        }

        private void pic_Delete_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Delete.Image = picDeleteSource2;
        }

        private void pic_Delete_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Delete.Image =picDeleteSource1;
        }

        private void pic_ADD_Click(object sender, EventArgs e)
        {
            string mailaddress = null;
            bool duplicate;
            // Keeps asking until the entry is non-empty, matches the address pattern and is not
            // already in the list; an error message is shown before each new prompt.
            do
            {
                duplicate = false;
                // The input is trimmed before any check, so an entry of only spaces counts as
                // empty.
                mailaddress = InputBox.Input(Language.LNG_Prompts, Language.LNG_EmailPrompt, "Null").Trim();
                if (mailaddress == String.Empty)
                {
                    MessageBox.Show(Language.LNG_EAddressError);
                }
                else if (mailaddress == "Null")
                {
                    // The text "Null", which is also the string passed as the prompt's third
                    // argument, ends the method without adding anything.
                    return;
                }
                else if (!System.Text.RegularExpressions.Regex.IsMatch(mailaddress, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"))
                {
                    MessageBox.Show(Language.LNG_EAddressError);
                }
                else
                {
                    for (int i = 0; i <= clst_ReceiveAdd.Items.Count - 1; i++)
                    {
                        if (clst_ReceiveAdd.Items[i].ToString() == mailaddress)
                        {
                            MessageBox.Show(Language.LNG_Rename);
                            duplicate = true;
                            break;
                        }
                    }
                }
            } while (duplicate ||
                mailaddress == String.Empty ||
                mailaddress == null ||
                !System.Text.RegularExpressions.Regex.IsMatch(mailaddress, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"));

            // The file, the list box and Communal.EAlist each get the address appended at the end
            // and unchecked, which keeps all three in the same order.
            addToXml(mailaddress, Communal.EmailCFGName);
            clst_ReceiveAdd.Items.Add(mailaddress);
            Communal.emailAddList.email = mailaddress.Trim();
            Communal.emailAddList.chk = false;
            Communal.EAlist.Add(Communal.emailAddList);
        }

        private void pic_Delete_Click(object sender, EventArgs e)
        {
            // Only checked items are deleted, and only after OK is chosen; if none are checked,
            // confirming does nothing.
            if (MessageBox.Show(Language.LNG_DeleteSure, "prompt", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (clst_ReceiveAdd.CheckedItems.Count != 0)
                {
                    // Walks the checked items from last to first and reads each item's index in
                    // Items before removing it, so the same index removes the matching EAlist
                    // entry. Example: with items 1 and 4 checked, item 4 goes first and then item
                    // 1, whose index is unaffected.
                    for (int i = clst_ReceiveAdd.CheckedItems.Count - 1; i >= 0; i--)
                    {
                        object item = clst_ReceiveAdd.CheckedItems[i];
                        int index = clst_ReceiveAdd.Items.IndexOf(item);
                        deleteToXml(item.ToString(), Communal.EmailCFGName);
                        clst_ReceiveAdd.Items.Remove(item);
                        Communal.EAlist.RemoveAt(index);
                    }
                }
            }
        }

        private void pic_Save_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Save.Image = picSaveSource2;
        }

        private void pic_Save_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Save.Image = picSaveSource1;
        }

        private void pic_Test_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Test.Image = picTestSource2;
        }

        private void pic_Test_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Test.Image = picTestSource1;
        }

        private void pic_Save_Click(object sender, EventArgs e)
        {
            #region try
            try
            {
                // The non-short-circuit | evaluates all three tests; an empty SMTP, sender or
                // password field shows one message and moves focus to the SMTP box.
                if (txtSmtp.Text.Trim() == "" | txtEmail.Text.Trim() == "" | txtPassword.Text.Trim() == "")
                {
                    MessageBox.Show(Language.LNG_ParameterMiss, Language.LNG_Prompts, MessageBoxButtons.OK);
                    txtSmtp.Focus();
                    return;
                }
                else if (txtPassword.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(Language.LNG_PasswordError);
                    txtPassword.Focus();
                    return;
                }
                else
                {
                    // Only the encrypted password, made with Communal.secretKey, is written to the
                    // file, while Communal.emailParameter.pwd below receives the plain trimmed
                    // text.
                    EncryptData = DataElt.TextEncrypt(txtPassword.Text.Trim(), Communal.secretKey);
                }

                // The sender address must match the same pattern that pic_ADD_Click applies to
                // receivers.
                if ((txtEmail.Text.Trim() != string.Empty) &&
                       (!System.Text.RegularExpressions.Regex.IsMatch(txtEmail.Text.Trim(), @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$")))
                {
                    MessageBox.Show(Language.LNG_EAddressError);
                    txtEmail.Focus();
                    return;
                }
                string excelChecked;
                string pdfChecked;
                // Each checkbox state becomes the string "true" or "false", which is stored as the
                // text of the excel or pdf node.
                if (chk_Excel.Checked == true)
                {
                    excelChecked = "true";
                }
                else
                {
                    excelChecked = "false";
                }

                if (chk_Pdf.Checked == true)
                {
                    pdfChecked = "true";
                }
                else
                {
                    pdfChecked = "false";
                }
                // Communal.emailParameter changes only after the file has been saved, so a failed
                // save leaves the in-memory settings as they were.
                if (updateXmlEmailCNF(Communal.EmailCFGName,txtSmtp.Text.Trim(), txtEmail.Text.Trim(), EncryptData, txt_Topic.Text.Trim(), pdfChecked, excelChecked))
                {
                    Communal.emailParameter.smtp = txtSmtp.Text.Trim();
                    Communal.emailParameter.sende = txtEmail.Text.Trim();
                    Communal.emailParameter.pwd = txtPassword.Text.Trim();
                    Communal.emailParameter.topic = txt_Topic.Text.Trim();
                    Communal.emailParameter.chkPdf = Convert.ToBoolean(chk_Pdf.Checked.ToString());
                    Communal.emailParameter.chkExcel = Convert.ToBoolean(chk_Excel.Checked.ToString());

                    MessageBox.Show(Language.LNG_Success);
                }
                else
                {
                    MessageBox.Show(Language.LNG_SaveError);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Language.LNG_SaveError);
            }
            #endregion
        }

        private void pic_Test_Click(object sender, EventArgs e)
        {
            // Uses the current text box values, which need not have been saved: index 0 holds the
            // SMTP server, 1 the sender and 2 the plain password. At least one receiver must be
            // checked; the whole Communal.EAlist is passed with its chk flags, along with a
            // default EmailParameter and true.
            string[] sendEmail = new string[3];
            if (txtSmtp.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Language.LNG_SmtpNull);
                txtSmtp.Focus();
                return;
            }
            else if (txtEmail.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Language.LNG_SendAddressNull);
                txtEmail.Focus();
                return;
            }
            else if (txtPassword.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Language.LNG_PasswordError);
                txtPassword.Focus() ;
                return;
            }
            else if (clst_ReceiveAdd.CheckedItems.Count == 0)
            {
                MessageBox.Show(Language.LNG_NoRecipient);
                return;
            }

            sendEmail[0] = txtSmtp.Text.Trim();
            sendEmail[1] = txtEmail.Text.Trim();
            sendEmail[2] = txtPassword.Text.Trim();
            Communal.sendEmail(sendEmail, default(Communal.EmailParameter), Communal.EAlist, true);
        }
        #endregion

        #region 窗体拖动的实现
        /// <summary>
        /// Client coordinates of the last mouse press, kept as the drag anchor because the form has
        /// no border or title bar to drag.
        /// </summary>
        Point downPoint;
        private void FrmSystemSet_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }

        private void FrmSystemSet_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moves the form by the pointer's offset from the anchor. Example: pressed at (10,
                // 10) and now at (15, 12), the form moves 5 right and 2 down, which brings the
                // pointer back to (10, 10) in client terms.
                this.Location = new Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
        }
        #endregion

        #region Logo
        private void pic_Title_Click(object sender, EventArgs e)
        {
        }
        #endregion
        private void FrmSystemSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Communal.autoupload changes only when the form closes, taking the state tracked by
            // chk_AutoUpLoad_CheckedChanged.
            if (autoUploadCheckState == "true")
            {
                Communal.autoupload = true;
            }
            else
            {
                Communal.autoupload = false;
            }
        }

    }
}
