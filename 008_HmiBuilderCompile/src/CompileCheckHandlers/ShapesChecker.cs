using Hmi.Builder.Compile.CheckerModel;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm;
using Hmi.Core.Comm.BuildContent;
using Hmi.Project;
using Hmi.Project.Var;
using Hmi.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Hmi.OBVITEC.Core.Shape;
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
