/*
 * Sub checker for recipe transfer controls that reports nothing.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm;
using Hmi.Core.Comm.BuildContent;
using Hmi.Project;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    class RecipeTransferChecker : AbstractCheracker<Hmi.Units.Component.Recipe.RecipeTransferControl>
    {
        #region 方法
        public override SubCheckResult Check(Hmi.Units.Component.Recipe.RecipeTransferControl shape)
        {
            // default carries a null Message, so ShapesChecker adds nothing and leaves its result
            // alone.
            return default;
        }

        /// <summary>
        /// Holds no state, so there is nothing to reset.
        /// </summary>
        public override void Init()
        {
        }
        #endregion

    }
}
