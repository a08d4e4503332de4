using Hmi.Addin.Common.BaseTool.SkinAttribute;
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Builder.Compile.Extends;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm;
using Hmi.Core.Comm.BuildContent;
using Hmi.Core.Util.Text;
using Hmi.Project;
using Hmi.Project.Mmi;
using Hmi.Project.Modules.Defination.CtrlStyle;
using Hmi.Project.Modules.EcmaScripts;
using Hmi.Project.Modules.EcmaScripts.Consts;
using Hmi.Project.Modules.GlsResLib;
using Hmi.Project.Modules.GraphDefine;
using Hmi.Project.Modules.MultilingualDisplay;
using Hmi.Project.Modules.Resolution;
using Hmi.Project.Modules.ScreenProtect.ScreenWallPaper;
using Hmi.Project.Modules.Units.GlobalDevice;
using Hmi.Project.Modules.Units.Graph;
using Hmi.Project.Modules.Units.ObjFind;
using Hmi.Project.Mods;
using Hmi.Project.Prj;
using Hmi.Project.Screen;
using Hmi.Project.Units.EcmaScripts;
using Hmi.Project.Units.Language;
using Hmi.Project.Units.Resolution;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Base.Interface;
using Hmi.UI.DataVar;
using Hmi.UI.Tool;
using Hmi.UI.Tool.Tree;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Hmi.Addin.MacroMapCtrl;
using Hmi.Runtime.Sys;
using Hmi.Unit.Common;
using Hmi.UI.Set;
using Hmi.OBVITEC.Core.Selection;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Tools.Base;
using Hmi.OBVITEC.Tools.Base.Anchor;
using Hmi.OBVITEC.Tools.Drawing;
using Newtonsoft.Json;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class ShapesChecker : AbstractHandler
    {
        /// <summary>
        /// SubCheckerDic is keyed by shape type to pick a sub checker. It stays null because
        /// InitSubChecker fills nothing.
        /// </summary>
        private Dictionary<System.Type, ISubShapeCheracker> SubCheckerDic;

        public ShapesChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        #region 初始化子处理类
        private void InitSubChecker()
        {
          
        }
        #endregion

        #region 处理方法
        public override bool Handle(bool lastresult)
        {
            return CheckShapes(lastresult);
        }
        #endregion

        #region 检查画面信息
        /// <summary>
        /// 检查画面信息
        /// </summary>
        /// <param name="lastResult"></param>
        /// <returns></returns>
        private bool CheckShapes(bool lastResult)
        {
            InitSubChecker();
            // When there is no selection manager or no selection, the previous result is kept.
            var result = SelectionManager.TryGetInstance()?.TryGetSelection();
            if (result == null)
            {
                return lastResult;
            }

            // When nothing is selected, this returns true even if an earlier handler failed.
            if (!result.HasSelected)
            {
                return true;
            }

            //获取所有图形,需获取所有图形，省去多次调用sdk
            var selections = result.Selections;

            // A null or empty selection array keeps lastResult. No shape is checked either way.
            if (selections == null || selections.Length == 0)
            {
                return lastResult;
            }

            return lastResult;
        }

        #endregion
    }
}
