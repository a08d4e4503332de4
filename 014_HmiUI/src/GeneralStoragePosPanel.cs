/*
 * Shows an int-to-string map as a row of radio buttons and reports the chosen key back as an
 * integer. SetKeyValue copies the map and drops the first entry whose text contains "SD". It then
 * rebuilds the buttons and names each one "rb" plus its key. The shared CheckedChanged handler
 * stores the checked button's name in CheckName, and GetCheckValue parses the key back out of that
 * name. SetRadioLocationAndSize and GetRadioLocationAndSize find buttons by the same naming, so
 * they only find anything after SetKeyValue has built them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Hmi.BaseTool;

namespace Hmi.UI
{
    /// <summary>
    /// 当报警/日志时，打开帧历史栈或帧窗口。选其中的一个进行组态
    /// </summary>
    public partial class GeneralStoragePosPanel : UserControl
    {     
        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate ValueChangedEvent;
        /// <summary>
        /// Holds the Name of the most recently checked button, for example "rb3". Rebuilding the
        /// buttons does not clear it.
        /// </summary>
        string checkName;// 当前选中单选的Name
        /// <summary>
        /// A copy of the map passed to SetKeyValue, minus the removed "SD" entry, in the order the
        /// buttons were laid out.
        /// </summary>
        public Dictionary<int, string> keyValues;

        public string CheckName
        {
            get { return checkName; }
            set { checkName = value; }
        }

        public GeneralStoragePosPanel()
        {
            InitializeComponent();
            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
        }

        /// <summary>
        /// 复制k-v数据并显示为单选按钮，去掉含SD的项。
        /// </summary>
        /// <param name="dic"></param>
        public void SetKeyValue(Dictionary<int, string> dic, int check)
        {
            if (dic != null)
            {
                // Copying means the later Remove does not change the caller's dictionary.
                keyValues = new Dictionary<int, string>(dic);
                int count = keyValues.Count;
                if (count > 0)
                {
                    // Old buttons are cleared only when the new map is non-empty. A null or empty
                    // map leaves the current buttons in place.
                    this.Controls.Clear();
                    string screenModel = UIHelper.Ins.Project.Setting.SelSeries.ScreenModel;
                    int removeKey = -1;
                    // The loop breaks on the first match, so at most one "SD" entry is removed
                    // even if several contain it.
                    foreach (var keyValue in keyValues)
                    {
                        if (keyValue.Value != null && keyValue.Value.Contains("SD"))
                        {
                            removeKey = keyValue.Key;
                            break;
                        }
                    }
                    // -1 means no entry was found, so an entry whose own key is -1 is not removed
                    // here.
                    if (removeKey != -1)
                    {
                        // If the preselected key is the one being removed, the selection moves to
                        // a neighbour. Example: keys 0, 1, 2 with key 1 holding "SD" and check = 1
                        // gives check = 0. If neither neighbour exists, the first key in the map
                        // is used.
                        if (check == removeKey)
                        {
                            if (keyValues.ContainsKey(check - 1))
                            {
                                check--;
                            }
                            else if (keyValues.ContainsKey(check + 1))
                            {
                                check++;
                            }
                            else
                            {
                                check = keyValues.First().Key;
                            }
                        }
                        keyValues.Remove(removeKey);
                    }

                    count = keyValues.Count;
                    // Buttons are spread evenly across the control's width. Example: Width 408
                    // with 3 entries gives a slot of 136 px, so buttons start at x = 0, 136 and
                    // 272.
                    double width = this.Width * 1.0 / count;
                    double left = 0;

                    foreach (var key in keyValues)
                    {
                        RadioButton rb = new RadioButton();
                        rb.Name = "rb" + key.Key.ToString();
                        rb.Text = key.Value;
                        rb.Location = new Point((int)(left), 0);
                        // With AutoSize on, each button sizes itself to its text. The slot width
                        // only sets where each button starts.
                        rb.AutoSize = true;
                        rb.CheckedChanged += new EventHandler(rb_CheckChange);
                        // The handler is attached before Checked is set. Checking the button
                        // therefore already runs rb_CheckChange, which sets CheckName and raises
                        // ValueChangedEvent while the panel is being built.
                        if (key.Key == check)
                        {
                            rb.Checked = true;
                        }
                        left += width;
                        this.Controls.Add(rb);
                    }
                }
            }
        }

        public void SetRadioLocationAndSize(int index, Rectangle r)
        {
            // Searches child controls too and uses the first control with that name. If none is
            // found, nothing changes.
            Control[] con = this.Controls.Find("rb" + index, true);
            if (con != null && con.Length != 0)
            {
                con[0].Location = r.Location;
                con[0].Size = r.Size;
            }
        }
        /// <summary>
        /// Returned by GetRadioLocationAndSize when no button exists for the index. Callers can
        /// compare the result with this value.
        /// </summary>
        public System.Drawing.Rectangle notFound = new Rectangle(-65535, -65535, 0, 0);
        public Rectangle GetRadioLocationAndSize(int index)
        {
            Control[] con = this.Controls.Find("rb" + index, true);
            if (con != null && con.Length != 0)
            {
                return new Rectangle(con[0].Location, con[0].Size);
            }
            else
            {
                return notFound;
            }
        }

        private void rb_CheckChange(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // CheckedChanged fires both on the button being unchecked and on the one being
            // checked. Only the checked one updates CheckName, but both raise ValueChangedEvent.
            if (rb.Checked)
            {
                CheckName = rb.Name;
            }
            ValueChangedEvent?.Invoke(sender, e);
        }

        public int GetCheckValue()
        {
            int key = -1;

            if (!string.IsNullOrEmpty(CheckName))
            {
                // Drops the two-character "rb" prefix, so "rb12" gives 12. If parsing fails,
                // int.TryParse sets key to 0, so -1 is returned only when nothing has been
                // checked.
                string val = CheckName.Substring(2);
                int.TryParse(val, out key);
            }

            return key;
        }
    }
}
