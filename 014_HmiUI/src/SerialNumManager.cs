/*
 * Tracks controls by name for each window and hands out numeric control ids. A singleton keeps a
 * Hashtable from window number to a WindowSerialNumManager, which maps control names to controls.
 * A name is the type's configured prefix plus an id, and an id is read back by removing that
 * prefix. New ids come from CtrlIdHelper over the window's controls of one type. Add and Delete do
 * nothing for a window without a manager, while New and Copy create one when needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.UI
{
    public class SerialNumManager
    {
        #region 获取并设置ctrid

        /// <summary>
        /// For example, prefix "P" and id 12 give "P12".
        /// </summary>
        public string GetCtrlName(BaseSelectedControl ctrl, int id)
        {
            var conf = DefCtrlConfigManager.Ins.GetUnitsDefConfig(ctrl.GetType());
            return conf.Prefix + id;
        }

        public int GetCtrlId(BaseSelectedControl ctrl, string ctrlName)
        {
            var conf = DefCtrlConfigManager.Ins.GetUnitsDefConfig(ctrl.GetType());
            // Every occurrence of the prefix is removed before parsing: "P12" becomes "12", which
            // becomes 12. A remainder that is not a number makes Convert.ToInt32 throw.
            return Convert.ToInt32(ctrlName.Replace(conf.Prefix, ""));
        }

        #endregion

        #region [每个页面的控件名管理类]

        private static SerialNumManager ins = new SerialNumManager();

        public static SerialNumManager Ins => ins;

        /// <summary>
        /// Keys are boxed window numbers; values are WindowSerialNumManager instances.
        /// </summary>
        readonly Hashtable wht = new Hashtable();

        public void Init(ProjectPages pages)
        {
            // Clearing drops every manager, so controls registered under a previous project are
            // forgotten.
            wht.Clear();
            var screens = pages.Screens;
            if (screens == null) return;
            for (int i = 0; i < screens.Count; i++)
            {
                var wm = screens[i];
                for (int j = 0; j < wm.Keys.Count; j++)
                {
                    // When several screens hold the same window number, the first manager is kept.
                    if (wht.ContainsKey(wm.Keys[j]))
                        continue;

                    var snm = new WindowSerialNumManager();

                    // Only screens stored as SortedList<int, HMIWindow> get managers. The managers
                    // start empty, because Init registers no controls.
                    if (wm is SortedList<int, HMIWindow>)
                    {
                        var winno = wm.Keys[j];
                        var window = wm[winno];

                        wht.Add(wm.Keys[j], snm);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null both when the window has no manager and when the name is not registered.
        /// </summary>
        public BaseSelectedControl Get(int winNo, string key)
        {
            if (!wht.ContainsKey(winNo))
                return null;
            WindowSerialNumManager manager = wht[winNo] as WindowSerialNumManager;
            if (manager == null) return null;

            return manager.Get(key);
        }

        public WindowSerialNumManager GetManager(int winNo)
        {
            if (!wht.ContainsKey(winNo))
                return null;
            return wht[winNo] as WindowSerialNumManager;
        }

        /// <summary>
        /// When the window has no manager, New creates one. The Order it assigns is then
        /// overwritten by manager.Copy, which computes its own id.
        /// </summary>
        public void Copy(BaseSelectedControl ctlr)
        {
            var manager = GetManager(ctlr.WinNo);
            if (manager == null)
            {
                ctlr.Order = New(ctlr);
                manager = GetManager(ctlr.WinNo);
            }

            manager.Copy(ctlr);
        }

        /// <summary>
        /// Creates the window's manager if it is missing and returns a fresh id. The control itself
        /// is not registered; Add must do that.
        /// </summary>
        public int New(BaseSelectedControl ctlr)
        {
            var manager = GetManager(ctlr.WinNo);
            if (manager == null)
            {
                manager = new WindowSerialNumManager();
                wht.Add(ctlr.WinNo, manager);
            }

            return manager.New(ctlr);
        }

        public void Add(BaseSelectedControl ctlr)
        {
            var manager = GetManager(ctlr.WinNo);
            manager?.Add(ctlr);
        }

        public void Delete(BaseSelectedControl ctlr)
        {
            var manager = GetManager(ctlr.WinNo);
            manager?.Delete(ctlr);
        }

        #endregion

        /// <summary>
        /// Maps control names to controls within one window. Add and Copy skip names already
        /// present, whereas AddInit uses Hashtable.Add, which throws on a duplicate name.
        /// </summary>
        public class WindowSerialNumManager
        {
            Hashtable ht = new Hashtable();

            /// <summary>
            /// Only entries that are BaseSelectedControl are registered; other shapes in the list
            /// are ignored.
            /// </summary>
            public void AddInit<T>(List<T> ctrls) where T : BaseShape
            {
                if (ctrls == null)
                    return;

                foreach (var ct in ctrls)
                {
                    if (ct is BaseSelectedControl)
                        ht.Add((ct as BaseSelectedControl).CtrlName, ct);
                }
            }



            /// <summary>
            /// Ignores the registered names and computes the id from every shape the project
            /// reports for the window.
            /// </summary>
            public int New(BaseSelectedControl shape)
            {
                var allctrl = ProjectControl.Instance.ProjectPagesControl.GetAllWindowBaseShape(shape.WinNo);
                return CtrlIdHelper.Ins.GetNewId(allctrl, shape.GetType());
            }

            public void Add(BaseSelectedControl shape)
            {
                if (!ht.ContainsKey(shape.CtrlName))
                    ht.Add(shape.CtrlName, shape);
            }

            public BaseSelectedControl Get(string key)
            {
                if (ht.ContainsKey(key))
                    return ht[key] as BaseSelectedControl;
                return null;
            }

            public void Delete(BaseSelectedControl ctrl)
            {
                if (ht.ContainsKey(ctrl.CtrlName))
                    ht.Remove(ctrl.CtrlName);
            }
            /// <summary>
            /// Gathers the registered controls of exactly the new control's runtime type, then adds
            /// same-type shapes found on the window. It computes a new id from all of them, assigns
            /// it to Order, and registers the control.
            /// </summary>
            public void Copy(BaseSelectedControl to)
            {
                List<BaseShape> ctrls = new List<BaseShape>();
                foreach (var item in ht.Values)
                {
                    // The types must match exactly, so subclasses of the type are not counted.
                    if (item.GetType() == to.GetType())
                    {
                        ctrls.Add(item as BaseShape);
                    }
                }

                var window = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(to.WinNo);

                // Debug.Assert only checks in debug builds; in other builds a missing window fails
                // at window.shapes.
                Debug.Assert(window != null, $"页面{to.WinNo}不存在");
                //主要防止不全
                window.shapes.ForEach((shape) =>
                {
                    // Union shapes are opened one level so that their members also count toward
                    // the id.
                    if (shape is UnionShape union)
                    {
                        foreach (BaseShape member in union.shapes)
                        {
                            if (member.GetType() == to.GetType())
                            {
                                // Contains keeps a control that is both registered and on the
                                // window from being counted twice.
                                if (!ctrls.Contains(member))
                                {
                                    ctrls.Add(member);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (shape.GetType() == to.GetType())
                        {
                            if (!ctrls.Contains(shape))
                            {
                                ctrls.Add(shape);
                            }
                        }
                    }
                });

                int id = CtrlIdHelper.Ins.GetNewId(ctrls, to.GetType());
                to.Order = id;


                // If the name is already registered, the existing entry stays and the copy is not
                // added.
                if (!ht.ContainsKey(to.CtrlName))
                    ht.Add(to.CtrlName, to);
                ctrls = null;
            }

        }
    }
}
