/*
 * Holds the settings of a serializable display unit that moves recipe data to and from a PLC. It
 * stores the action, transmit mode, trigger functions, recipe id or the variable that supplies it,
 * recipe count, the target and completion variables, and two-slot texts, keys and styles. It keeps
 * values only and holds no transfer logic. Several array getters build two-element defaults on
 * first read, so slots 0 and 1 can be indexed without null checks.
 */
using System;
using System.Drawing.Design;

using Hmi.Core;
using Hmi.UI;
using Hmi.OBVITEC;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Units.Resource;
using Hmi.Project.Res;
using Hmi.Project.Var;

using Hmi.Informationize;

using Hmi.BaseTool;

namespace Hmi.Units.Component.Recipe
{
    /// <summary>
    /// Serialization stores fields, so lazily built arrays stay null in stored data until a getter
    /// has run.
    /// </summary>
    [Serializable]
    public class RecipeTransferUnit : MoveableDisplayUnit
    {
        int action = 0;
        int transmitMode = 0;
        DataVarIdRef[] transmitVarIdRefs;

        /// <summary>
        /// Starts as two zeros, but the setter accepts an array of any length or null.
        /// </summary>
        int[] triggerFunc = new int[2];

        string recipeId = string.Empty;
        DataVarIdRef recipeIdVarId = new DataVarIdRef();
        int recipeCount = 0;
        DataVarIdRef plcVarIdRef = new DataVarIdRef();
        DataVarIdRef completeVarIdRef = new DataVarIdRef();

        ResIdRef[] keys;
        StringRes text;

        StringStyle[] css;

        /// 挙動指示
        public new int Action
        {
            // The new modifier hides the base member, so code holding this unit as
            // MoveableDisplayUnit reads the base Action, not this field.
            get => action;

            set => action = value;
        }

        /// 受信モード
        public int TransmitMode
        {
            get => transmitMode;

            set => transmitMode = value;
        }

        /// 参照データ
        public DataVarIdRef[] TransmitVarIdRefs
        {
            get
            {
                // A null value, including one stored through the setter, is replaced on the next
                // read by two fresh references.
                if (transmitVarIdRefs == null)
                {
                    transmitVarIdRefs = new DataVarIdRef[2];
                    transmitVarIdRefs[0] = new DataVarIdRef();
                    transmitVarIdRefs[1] = new DataVarIdRef();
                }

                return transmitVarIdRefs;

            }

            set => transmitVarIdRefs = value;
        }

        /// 動作
        public int[] TriggerFunc
        {
            get => triggerFunc;

            set => triggerFunc = value;
        }

        /// レシピID
        public string RecipeId
        {
            get => recipeId;

            set => recipeId = value;
        }

        /// レシピIDを取得するPLC変数
        public DataVarIdRef RecipeIdVarId
        {
            get => recipeIdVarId;

            set => recipeIdVarId = value;
        }

        /// レシピ個数
        public int RecipeCount
        {
            get => recipeCount;

            set => recipeCount = value;
        }

        /// データを送信するPLC変数
        public DataVarIdRef PlcVarIdRef
        {
            get => plcVarIdRef;

            set => plcVarIdRef = value;
        }

        /// 送信が完了したときにONになるPLC変数
        public DataVarIdRef CompleteVarIdRef
        {
            get => completeVarIdRef;

            set => completeVarIdRef = value;
        }

        ///　コメント
        public ResIdRef[] Keys
        {
            get
            {
                // The same lazy rule gives two entries from ResIdRef.New(2).
                if (keys == null)
                    keys = ResIdRef.New(2);
                return keys;
            }
            set => keys = value;
        }

        ///　コメント
        public StringRes Txt
        {
            get
            {
                // Slot 0 defaults to the text OFF and slot 1 to ON.
                if (text == null)
                {
                    text = new StringRes(2);
                    text.DefaultText[0] = "OFF";
                    text.DefaultText[1] = "ON";
                }

                return text;
            }

            set => text = value;
        }

        ///　コメント
        public new StringStyle[] Css
        {
            get
            {
                // Like Action, this hides the base Css, so access through a base reference
                // bypasses these two styles.
                if (css == null)
                {
                    css = new StringStyle[2] { new StringStyle(), new StringStyle() };

                }

                return css;
            }

            set => css = value;
        }

        public RecipeTransferUnit()
        {
        }

    }
}
