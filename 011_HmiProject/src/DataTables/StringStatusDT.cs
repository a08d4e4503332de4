/*
 * Keeps the status text table: a list of StringStatusItem entries, each with an Id, a Tag,
 * per-status arrays of language strings and a record of the controls that use it. Items are found
 * by Tag, and the text for one status in one language is read as Langs[idx][lang]. The
 * used-control methods maintain each item's map from window number to control names. The update
 * methods remove the control's old record first and then add it under the new tag, so the order of
 * those two calls matters.
 */
namespace Hmi.Project.DataTables
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Hmi.BaseTool;
    using Hmi.Project.Enums;

    [Serializable]
    public class StringStatusItem
    {
        private int id;
        private string tag;
        private ExpandState state;
        /// <summary>
        /// Each entry is one status, and its array holds that status's text per language, as read
        /// by StringStatusDT.Get(label, idx, lang).
        /// </summary>
        private List<string[]> langs = new List<string[]>();
        /// <summary>
        /// The key is a window number; the value lists the names of the controls in that window
        /// that use this item.
        /// </summary>
        private Dictionary<int, List<string>> usedCtrls = new Dictionary<int, List<string>>();

        public StringStatusItem()
        {
        }
        public StringStatusItem(int id, string tag)
        {
            this.id = id;
            this.tag = tag;
        }
        
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public string Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        public List<string[]> Langs
        {
            get
            {
                return langs;
            }
            set
            {
                langs = value;
            }
        }

        public ExpandState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        public Dictionary<int, List<string>> UsedCtrls
        {
            get { return usedCtrls; }
            set { usedCtrls = value; }
        }
    }

    #region 状态文本表
    /// <summary>
    /// Integrate StatusString DataTables
    /// </summary>
    [Serializable]
    public class StringStatusDT
    {
        private List<StringStatusItem> stringStatusDT;

        /// <summary>
        ///  设置和获取状态文本表
        /// </summary>
        public List<StringStatusItem> StringStatusDt
        {
            get
            {
                return stringStatusDT;
            }
            set
            {
                stringStatusDT = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the StringStatusDT class
        /// </summary>
        public StringStatusDT()
        {
            stringStatusDT = new List<StringStatusItem>();
        }

        /// <summary>
        /// Init stringStatusDT
        /// </summary>
        /// <param name="stringStatusList">状态文本列</param>
        public void Set(List<StringStatusItem> stringStatusList)
        {
            // Stores the given list itself, not a copy, so later changes through either reference
            // are shared.
            stringStatusDT = stringStatusList;
        }

        /// <summary>
        /// Get all labels of StringStatusDT
        /// </summary>
        /// <returns> A list of labels </returns>
        public List<StringStatusItem> Get()
        {
            return stringStatusDT;
        }

        /// <summary>
        /// Get the label
        /// </summary>
        /// <param name="tag">A string variable for tag name</param>
        /// <returns>A StringStatusItem object or null references</returns>
        public StringStatusItem Get(string tag)
        {
            // Returns the first item with this Tag, or null if there is none.
            return stringStatusDT.Find(t => t.Tag == tag);
        }

        /// <summary>
        /// Get the string of one label
        /// </summary>
        /// <param name="label">A string variable for tag name</param>
        /// <param name="idx">Object index</param>
        /// <param name="lang">Object language property</param>
        /// <returns>Object translated content</returns>
        public string Get(string label, int idx, int lang)
        {
            // The tag must exist, and idx and lang must be in range. A missing tag makes Get
            // return null, and the indexing then throws.
            return Get(label).Langs[idx][lang];
        }

        /// <summary>
        /// Find index of target label
        /// </summary>
        /// <param name="tag"> A label index </param>
        /// <returns> A index of target label </returns>
        public int FindIndex(string tag)
        {
            return stringStatusDT.FindIndex(t => t.Tag == tag);
        }

        /// <summary>
        /// Find index of target set
        /// </summary>
        /// <param name="item">A StringStatusItem object </param>
        /// <returns> A index of StringStatusItem </returns>
        public int FindIndex(StringStatusItem item)
        {
            // Matches by Id, not by reference or Tag, so a different object with the same Id gives
            // that item's index.
            return stringStatusDT.FindIndex(t => t.Id == item.Id);
        }


        /// <summary>
        /// Add label
        /// </summary>
        /// <param name="row">A StringStatusItem object</param>
        public void Add(StringStatusItem row)
        {
            if (row == null)
            {
                return;
            }

            stringStatusDT.Add(row);
        }

        /// <summary>
        /// Remove label
        /// </summary>
        /// <param name="row">A StringStatusItem object</param>
        public void Remove(StringStatusItem row)
        {
            if (row == null)
            {
                return;
            }

            // List.Remove uses default equality here, which for this class is reference equality,
            // so only the exact object is removed.
            stringStatusDT.Remove(row);
        }
        #region 使用控件记录
        /// <summary>
        /// 增加使用控件记录
        /// </summary>
        public void AddUsedCtrl(string newTag, string ctrlName, int winno)
        {
            StringStatusItem strStatus = Get(newTag);
            if (strStatus == null)
            {
                return;
            }
            Dictionary<int, List<string>> dic = strStatus.UsedCtrls;
            if (dic == null)
            {
                return;
            }
            // Adding the same control twice in one window is ignored.
            if (dic.ContainsKey(winno))
            {
                if (!dic[winno].Contains(ctrlName))
                {
                    dic[winno].Add(ctrlName);
                }
            }
            else
            {
                dic.Add(winno, new List<string> { ctrlName });
            }
        }

        public void UpdateUsedCtrl(string newTag, string oldTag, string ctrlName, int winno)
        {
            // The same tag means nothing changes. Otherwise the control is removed from the old
            // tag only and then added to the new one.
            if (newTag == oldTag)
            {
                return;
            }
            RemoveUsedCtrlByTag(oldTag, ctrlName, winno);
            AddUsedCtrl(newTag, ctrlName, winno);            
        }

        public void UpdateUsedCtrl(string newTag, string ctrlName, int winno)
        {
            if (string.IsNullOrEmpty(ctrlName) || winno < 0)
            {
                return;
            }            
            // Unlike the two-tag overload, this removes the control from every item in this window
            // before adding it to newTag, so it needs no old tag.
            RemoveUsedCtrl(ctrlName, winno);
            AddUsedCtrl(newTag, ctrlName, winno);
        }

        /// <summary>
        /// 删除标签的控件使用记录
        /// </summary>
        public void RemoveUsedCtrlByTag(string tag, string ctrlName, int winno)
        {
            if (string.IsNullOrEmpty(ctrlName) || winno < 0)
            {
                return;
            }

            // A null or empty tag leaves records unchanged. Only the named item is touched, unlike
            // RemoveUsedCtrl, which searches every item.
            if (!string.IsNullOrEmpty(tag))
            {
                StringStatusItem strStatus = Get(tag);
                if (strStatus != null && strStatus.UsedCtrls != null && strStatus.UsedCtrls.Count > 0)
                {
                    Dictionary<int, List<string>> dic = strStatus.UsedCtrls;
                    if (dic.ContainsKey(winno))
                    {
                        dic[winno].Remove(ctrlName);
                        // Dropping emptied window keys keeps only the windows still in use.
                        if (dic[winno].Count == 0)
                        {
                            dic.Remove(winno);
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// 删除使用控件记录
        /// </summary>
        public void RemoveUsedCtrl(string ctrlName, int winno)
        {
            if (string.IsNullOrEmpty(ctrlName) || winno < 0)
            {
                return;
            }
            // Collects the UsedCtrls dictionaries of items that have this window. These are the
            // items' own dictionaries, so the edits below change the items.
            var windowUses = stringStatusDT.Where(n => n.UsedCtrls.ContainsKey(winno)).Select(n => n.UsedCtrls).ToList();
            if (windowUses == null || windowUses.Count == 0)
            {
                return;
            }
            // ToList fixes the set of matches before the loop. A lazy query would read n[winno]
            // again after the loop removes that key, and would fail.
            var ctrlUses = windowUses.Where(n => n[winno].IndexOf(ctrlName) != -1).ToList();
            if (ctrlUses == null || ctrlUses.Count == 0)
            {
                return;
            }
            for (int i = 0; i < ctrlUses.Count; i++)
            {
                ctrlUses[i][winno].Remove(ctrlName);
                if (ctrlUses[i][winno].Count == 0)
                {
                    ctrlUses[i].Remove(winno);
                }
            }
        }

        /// <summary>
        /// 复制控件使用记录
        /// </summary>
        public void CopyUsedCtrl(string newCtrlName, int newWinno, string oldCtrlName, int oldWinno)
        {
            var windowUses =stringStatusDT.Where(n => n.UsedCtrls.ContainsKey(oldWinno)).Select(n => n.UsedCtrls).ToList();
            if (windowUses == null || windowUses.Count == 0)
            {
                return;
            }
            // Each item whose old window lists the old control also records the new control under
            // the new window; the old record is kept.
            var ctrlUses = windowUses.Where(n => n[oldWinno].IndexOf(oldCtrlName) != -1).ToList();
            for (int i = 0; i < ctrlUses.Count; i++)
            {
                // A new window list is created when needed. When newWinno equals oldWinno, the
                // name goes into the same list.
                if (ctrlUses[i].ContainsKey(newWinno))
                {
                    ctrlUses[i][newWinno].Add(newCtrlName);
                }
                else
                {
                    ctrlUses[i].Add(newWinno, new List<string> { newCtrlName });
                }
            }
        }
        #endregion
    }

    #endregion
}
