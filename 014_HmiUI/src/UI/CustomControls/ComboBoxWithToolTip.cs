/*
 * Builds the display strings for a combo box whose base type keeps a separate panel source; the
 * constructor turns tips on. SetSources reads each item's DisplayMember property, or its ToString
 * when there is no such property. With ShowID on, it adds a one-based position in front, so a
 * third item "Pump" becomes "3:Pump".
 */
using Hmi.BaseTool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI.UI.CustomControls
{
    public class ComboBoxWithToolTip : CustomComboBox
    {
        private bool showID = true;
        public bool ShowID
        {
            get
            {
                return showID;
            }

            set
            {
                showID = value;
            }
        }
        private IContainer components = null;

        public ComboBoxWithToolTip()
        {
            HasTip = true;
        }

        protected override void SetSources(System.Collections.IList listObj)
        {
            try
            {
                // A null or empty source returns before the panel is cleared, so the previous
                // panel source stays.
                if (listObj == null || listObj.Count == 0) return;
                this.SetPanelSource(null);
                List<string> sources = new List<string>();
                Type type = listObj[0].GetType();
                // The property is looked up once, on the first item's type; a null property value
                // gives an empty string.
                var p = type.GetProperty(this.DisplayMember);
                for (int index = 0; index < listObj.Count; index++)
                {
                    object item = listObj[index];
                    string value = string.Empty;
                    if (p == null)
                    {
                        value = item.ToString();
                    }
                    else
                    {
                        var valObj = p.GetValue(item);
                        if (valObj != null)
                        {
                            value = valObj.ToString();
                        }
                    }
                    if (ShowID)
                    {
                        sources.Add(string.Format("{0}:{1}", index + 1, value));
                    }
                    else
                    {
                        sources.Add(value ?? "");
                    }
                }
                // An exception after the panel was cleared skips this call, so the panel source
                // stays null.
                this.SetPanelSource(sources);
            }
            catch (Exception)
            {
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
