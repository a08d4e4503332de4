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
        /// SubCheckerDic is keyed by shape type to pick a sub checker.
        /// </summary>
        private Dictionary<System.Type, ISubShapeCheracker> SubCheckerDic;

        public ShapesChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        #region 初始化子处理类
        private void InitSubChecker()
        {
            SubCheckerDic = new Dictionary<System.Type, ISubShapeCheracker>
            {
                { typeof(Hmi.Units.Component.Macro.MacroMapControl), new MacroMapSubChecker() },
                { typeof(Hmi.Units.Component.VideoPlayer.VideoPlayerControl), new VideoPlayerChecker() },
                { typeof(Hmi.Units.Component.Recipe.RecipeTableControl), new RecipeTableChecker() },
                { typeof(Hmi.Units.Component.Recipe.RecipeTransferControl), new RecipeTransferChecker() },
            };
            foreach (var checker in SubCheckerDic.Values)
                checker.Init();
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
            // When there is no open canvas or no selection, the previous result is kept.
            var result = HMIApp.Ins.CurObvitec.ObvitecCore?.selection;
            if (result == null)
            {
                return lastResult;
            }

            // When nothing is selected, the previous result is kept too.
            if (!result.HasSelectShapes)
            {
                return lastResult;
            }

            //获取所有图形,需获取所有图形，省去多次调用sdk
            var selections = result.SelShapeList;

            // A null or empty selection keeps lastResult.
            if (selections == null || selections.Count == 0)
            {
                return lastResult;
            }

            // Each shape goes to the sub checker of its type; a check that fails with a message
            // adds it, and an error fails the compile.
            foreach (var shape in selections)
            {
                if (!SubCheckerDic.TryGetValue(shape.GetType(), out var checker))
                    continue;
                var check = checker.Check(shape);
                if (check.Result || check.Message == null)
                    continue;
                AddSingleMessage(check.MessageType, check.Message);
                lastResult &= check.MessageType != ResultMessageType.Error;
            }
            return lastResult;
        }

        #endregion
    }
}
