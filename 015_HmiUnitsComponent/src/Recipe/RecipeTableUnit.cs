/*
 * Stores the settings of a recipe table display unit: the recipe it shows, paging counts, title,
 * column-title and text styles, row colors, borders and focus colors, search settings and the list
 * of column attributes. Merge and SaveItems both look up the project's recipe table by recipeId
 * through ProjectControl.Instance. Merge prunes this unit's columns down to the items that the
 * table still contains and refills them from the other unit when none are left. SaveItems turns
 * the table's items into a map from item tag to a two-bit flag that says whether a column exists
 * for the item and whether the item is editable.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe
{
    [Serializable]
    public class RecipeTableUnit : MoveableDisplayUnit, IMergeProperty
    {
        /// <summary>
        /// Key used by Merge and SaveItems to fetch the recipe table. The form's matchers compare
        /// it with RecipeTable.RecipeTag.
        /// </summary>
        private string recipeId;

        private int totalRowCount;

        private int perPageRowCount;

        private DataVarIdRef updateNotice;

        public string RecipeId
        {
            get
            {
                return this.recipeId;
            }
            set
            {
                this.recipeId = value;
            }
        }

        public int TotalRowCount
        {
            get
            {
                return this.totalRowCount;
            }
            set
            {
                this.totalRowCount = value;
            }
        }

        public int PerPageRowCount
        {
            get
            {
                return this.perPageRowCount;
            }
            set
            {
                this.perPageRowCount = value;
            }
        }

        public DataVarIdRef UpdateNotice
        {
            get
            {
                return this.updateNotice;
            }
            set
            {
                this.updateNotice = value;
            }
        }

        public bool IndexSync { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until it is assigned. IsUseMultiLan, Merge and
        /// SaveItems dereference it without a null check.
        /// </summary>
        private List<RecipeColAttr> recipeColAttrs;

        public List<RecipeColAttr> RecipeColAttrs
        {
            get
            {
                return this.recipeColAttrs;
            }
            set
            {
                this.recipeColAttrs = value;
            }
        }

        /// <summary>
        /// Marked JsonIgnore, so it is not written to JSON. Its tag-to-int shape matches the map
        /// that SaveItems returns.
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, int> ItemFlags { get; set; }

        private bool titleUsed;

        private StringRes txtTitle;

        private StringStyle titleStyle;

        private int titleHeight;

        private int titleBackColor;

        public bool TitleUsed
        {
            get
            {
                return this.titleUsed;
            }
            set
            {
                this.titleUsed = value;
            }
        }

        /// <summary>
        /// Creates an empty StringRes on first read, so the getter never returns null, even after
        /// the property has been set to null.
        /// </summary>
        public StringRes TxtTitle
        {
            get
            {
                if (txtTitle == null)
                    txtTitle = new StringRes();
                return txtTitle;
            }
            set
            {
                this.txtTitle = value;
            }
        }

        public StringStyle TitleStyle
        {
            get
            {
                return this.titleStyle;
            }
            set
            {
                this.titleStyle = value;
            }
        }

        public int TitleHeight
        {
            get
            {
                return this.titleHeight;
            }
            set
            {
                this.titleHeight = value;
            }
        }

        public int TitleBackColor
        {
            get
            {
                return this.titleBackColor;
            }
            set
            {
                this.titleBackColor = value;
            }
        }

        /// <summary>
        /// Counts the columns whose Desc is in use. The result is true only when at least one
        /// column exists and every column qualifies. For example, 3 columns with 2 in use give
        /// false, and an empty list also gives false.
        /// </summary>
        public bool IsUseMultiLan
        {
            get
            {
                var list = recipeColAttrs.FindAll((t) => t.Desc.IsStringUsed);
                return list.Count > 0 && list.Count == recipeColAttrs.Count;
            }
        }

        private bool serialNoShown;

        private int serialStyle;

        public bool SerialNoShown
        {
            get
            {
                return this.serialNoShown;
            }
            set
            {
                this.serialNoShown = value;
            }
        }

        public int SerialStyle
        {
            get
            {
                return this.serialStyle;
            }
            set
            {
                this.serialStyle = value;
            }
        }

        private bool rowTitleShown;

        private bool colTitleShown;

        private StringStyle colTitleStyle;

        private int colTitleHeight;

        private int colTitleBackColor;

        private StringStyle textStyle;

        public bool RowTitleShown
        {
            get
            {
                return this.rowTitleShown;
            }
            set
            {
                this.rowTitleShown = value;
            }
        }

        public bool ColTitleShown
        {
            get
            {
                return this.colTitleShown;
            }
            set
            {
                this.colTitleShown = value;
            }
        }

        public StringStyle ColTitleStyle
        {
            get
            {
                return this.colTitleStyle;
            }
            set
            {
                this.colTitleStyle = value;
            }
        }

        public int ColTitleHeight
        {
            get
            {
                return this.colTitleHeight;
            }
            set
            {
                this.colTitleHeight = value;
            }
        }

        public int ColTitleBackColor
        {
            get
            {
                return this.colTitleBackColor;
            }
            set
            {
                this.colTitleBackColor = value;
            }
        }

        public StringStyle TextStyle
        {
            get
            {
                return this.textStyle;
            }
            set
            {
                this.textStyle = value;
            }
        }


        private bool sameStyleUsed;

        public bool SameStyleUsed
        {
            get
            {
                return this.sameStyleUsed;
            }
            set
            {
                this.sameStyleUsed = value;
            }
        }

        private ResIdRef key;

        private int appearMode;

        private bool isDiffColor;

        private int oddBackColor;

        private int evenBackColor;

        public ResIdRef Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }

        public int AppearMode
        {
            get
            {
                return this.appearMode;
            }
            set
            {
                this.appearMode = value;
            }
        }

        public bool IsDiffColor
        {
            get
            {
                return this.isDiffColor;
            }
            set
            {
                this.isDiffColor = value;
            }
        }

        public int OddBackColor
        {
            get
            {
                return this.oddBackColor;
            }
            set
            {
                this.oddBackColor = value;
            }
        }

        public int EvenBackColor
        {
            get
            {
                return this.evenBackColor;
            }
            set
            {
                this.evenBackColor = value;
            }
        }

        private GridStyleEnum presetBorder;

        private BorderStyles border;

        private BorderStyles gridStyle;

        private int focusFontColor;

        private int focusRowColor;

        private int focusCellColor;

        public GridStyleEnum PresetBorder
        {
            get
            {
                return this.presetBorder;
            }
            set
            {
                this.presetBorder = value;
            }
        }

        public BorderStyles Border
        {
            get
            {
                return this.border;
            }
            set
            {
                this.border = value;
            }
        }

        public BorderStyles GridStyle
        {
            get
            {
                return this.gridStyle;
            }
            set
            {
                this.gridStyle = value;
            }
        }

        public int FocusFontColor
        {
            get
            {
                return this.focusFontColor;
            }
            set
            {
                this.focusFontColor = value;
            }
        }

        public int FocusRowColor
        {
            get
            {
                return this.focusRowColor;
            }
            set
            {
                this.focusRowColor = value;
            }
        }

        public int FocusCellColor
        {
            get
            {
                return this.focusCellColor;
            }
            set
            {
                this.focusCellColor = value;
            }
        }

        private bool isSearchUsed;

        private int searchMethod;

        private DataVarIdRef searchMethodVarIdRef;

        private DataVarIdRef searchCtrlVarIdRef;

        private string keyWord;

        private DataVarIdRef movKeyword;

        private ManualOrVar movGroupNo;

        private DataVarIdRef searchVarIdRef;

        public bool IsSearchUsed
        {
            get
            {
                return this.isSearchUsed;
            }
            set
            {
                this.isSearchUsed = value;
            }
        }

        public int SearchMethod
        {
            get
            {
                return this.searchMethod;
            }
            set
            {
                this.searchMethod = value;
            }
        }

        public DataVarIdRef SearchMethodVarIdref
        {
            get
            {
                return this.searchMethodVarIdRef;
            }
            set
            {
                this.searchMethodVarIdRef = value;
            }
        }

        public DataVarIdRef SearchCtrlVarIdRef
        {
            get
            {
                return this.searchCtrlVarIdRef;
            }
            set
            {
                this.searchCtrlVarIdRef = value;
            }
        }

        public string KeyWord
        {
            get
            {
                return this.keyWord;
            }
            set
            {
                this.keyWord = value;
            }
        }

        public DataVarIdRef MovKeyword
        {
            get
            {
                return this.movKeyword;
            }
            set
            {
                this.movKeyword = value;
            }
        }

        public ManualOrVar MovGroupNo
        {
            get
            {
                return this.movGroupNo;
            }
            set
            {
                this.movGroupNo = value;
            }
        }

        public DataVarIdRef SearchVarIdRef
        {
            get
            {
                return this.searchVarIdRef;
            }
            set
            {
                this.searchVarIdRef = value;
            }
        }

        public Hmi.Project.Modules.Units.Basic.PNGExportUnit PngExportUnit { get; set; }

        /// <summary>
        /// Acts only when the argument is a RecipeTableUnit with an equal RecipeId. Null arguments
        /// and other unit types return at once. RecipeId itself must be non-null, because Equals is
        /// called on it.
        /// </summary>
        public void Merge(Hmi.OBVITEC.Core.Comm.BaseProperty baseProperty)
        {
            RecipeTableUnit table;
            if (baseProperty == null || !(baseProperty is RecipeTableUnit))
                return;
            table = baseProperty as RecipeTableUnit;
            if (RecipeId.Equals(table.RecipeId))
            {
                // Nothing changes when no recipe table is registered under this id.
                RecipeTable dt = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(recipeId);
                if (dt != null)
                {
                    // Drops every column that is neither fixed built-in key and whose Title
                    // matches no item Tag in the table. For example, with columns [fixed key,
                    // "Temp", "Old"] and items Temp and Speed, only "Old" is removed. Fixed-key
                    // columns always survive this step.
                    RecipeColAttrs.RemoveAll(col => col.Title != "序号" && col.Title != "名称" && dt.Get().Find(t => t.Tag == col.Title) == null);
                    // The list can only be empty here if it held no fixed-key column and no column
                    // matching a current item. In that case it is refilled from the other unit's
                    // column list.
                    if (RecipeColAttrs.Count == 0)
                    {
                        RecipeColAttrs.AddRange(table.RecipeColAttrs.FindAll((col) => col.Title != "序号" || col.Title != "名称"));
                    }
                    SaveItems();
                }
            }
            
        }
        public int Ver { get; set; }
        /// <summary>
        /// Builds a fresh map on each call and returns it. The map is empty when no recipe table is
        /// registered under recipeId. Each item contributes its tag once; later items with a
        /// duplicate tag are skipped, so the first occurrence decides the flags. RecipeColAttrs
        /// must be non-null whenever the table has items.
        /// </summary>
        public Dictionary<string, int> SaveItems()
        {
            var tmpItemFlags = new Dictionary<string, int>();
            RecipeTable recipeTable = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(recipeId);
            if (recipeTable != null)
            {
                foreach (var item in recipeTable.Get())
                {
                    if (tmpItemFlags.ContainsKey(item.Tag))
                    {
                        continue;
                    }
                    // The match compares the column's translated TitleDisplay with the item's raw
                    // Tag, so a fixed-key column matches an item whose tag equals the translated
                    // key text.
                    var col = RecipeColAttrs.Find(t => t.TitleDisplay == item.Tag);
                    if(col == null)
                    {
                        // Flag 0 means the item has no column in this unit.
                        tmpItemFlags.Add(item.Tag, 0);
                        continue;
                    }
                    // Shift binds tighter than OR, so the value is (Editable << 1) | 1. Bit 0
                    // marks that a column exists and bit 1 copies item.Editable: an editable item
                    // gives 3 and a read-only item gives 1.
                    tmpItemFlags.Add(item.Tag, Convert.ToInt32(item.Editable) << 1 | 1);
                }
            }
            return tmpItemFlags;
        }
    }
}
