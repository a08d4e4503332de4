/*
 * Holds a recipe's ordered list of RecipeItem rows, with a running register length, a maximum data
 * count and addressing settings. The Add methods append rows and add each row's UsedNum to
 * recipeLen. Insert, InsertAt and Del also renumber the Id of every row from the changed position
 * to the end, so there Id matches list position. RecipeTb returns a copy with a leading
 * placeholder row for binding, while Get returns the live list.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Hmi.BaseTool;
using Hmi.Project.Enums;

namespace Hmi.Project.DataTables
{
    [Serializable]
    public class RecipeTable
    {
        private string recipeTag = string.Empty;                //配方命名
        private int recipeLen = 0;                              //数据表长度
        private int recipeDataNum = 100;                        //支持存储的最大配方数据个数

        /// <summary>
        /// 查找方式
        /// 方式：0：使用索引地址来查找
        ///       1：使用标签名来查找
        /// </summary>
        private int searchType = -1;


        /// <summary>
        /// IsEmpty 为true时，配方数据标签寻址
        /// </summary>
        [JsonIgnore]
        public int SearchType
        {
            get
            {
                // Only the unset value -1 is resolved here. A non-empty VarIdRef gives 0;
                // otherwise a non-empty NameVarIdRef gives 1; otherwise -1 is returned. Any value
                // set explicitly is returned unchanged.
                if ((searchType == -1))
                {
                    if (!VarIdRef.IsEmpty)
                    {
                        return 0;
                    }
                    else if (!NameVarIdRef.IsEmpty)
                    {
                        return 1;
                    }
                }
                return searchType;
            }
            set { searchType = value; }
        }

        /// <summary>
        /// 是否转换过
        /// </summary>
        [JsonIgnore]
        public bool Converted { get; set;}
        private Hmi.Project.Var.DataVarIdRef varIdRef = new Hmi.Project.Var.DataVarIdRef();
        public Hmi.Project.Var.DataVarIdRef VarIdRef
        {
            get { return varIdRef; }
            set { varIdRef = value; }
        }

        private Hmi.Project.Var.DataVarIdRef nameVarIdRef = new Hmi.Project.Var.DataVarIdRef();
        public Hmi.Project.Var.DataVarIdRef NameVarIdRef
        {
            get { return nameVarIdRef; }
            set { nameVarIdRef = value; }
        }

        private bool externalAddrUsed = false; //是否使用外部寄存器寻址(地址和个数)
        /// <summary>
        /// 使用外部寄存取值
        /// </summary>
        public bool ExternalAddrUsed
        {
            get
            {
                return externalAddrUsed;
            }
            set
            {
                externalAddrUsed = value;
            }
        }

        public List<RecipeItem> recipeTb = new List<RecipeItem>();    //配方数据表

        /// <summary>
        /// 配方列表，第一行为"名称"，方便绑定
        /// </summary>
        public List<RecipeItem>  RecipeTb
        {
            get
            {
                // Because this is a copy, adding or removing rows in the returned list leaves
                // recipeTb unchanged, though the RecipeItem objects are shared. The Id -1 "名称" row
                // is added only when no row already has a negative Id.
                List<RecipeItem> list = new List<RecipeItem>(recipeTb);
                if (list.FindIndex(t => t.Id < 0) == -1)
                {
                    list.Insert(0, new RecipeItem(-1, "名称"));
                }
                return list;
            }
        }

        public RecipeTable ()
        {
            this.recipeTb = new List<RecipeItem>();
        }

        public string RecipeTag
        {
            get
            {
                return recipeTag;
            }
            set
            {
                recipeTag = value;
            }
        }

        public int RecipeLen
        {
            get
            {
                return recipeLen;
            }
            set
            {
                recipeLen = value;
            }
        }

        public int RecipeDataNum
        {
            get
            {
                return recipeDataNum;
            }
            set
            {
                recipeDataNum = value;
            }
        }

        public List<RecipeItem> Get()
        {
            return recipeTb;
        }

        public int Count
        {
            get { return recipeTb.Count; }
        }

        public RecipeItem Get(int index)
        {
            if (index < 0 || index >= recipeTb.Count)
            {
                return null;
            }
            return recipeTb[index];
        }

        public void Add(int id, string tag)
        {
            RecipeItem item = new RecipeItem(id, tag);
            recipeTb.Add(item);
            // recipeLen is a running total of UsedNum, taken when rows are added or removed.
            // Changing a row's UsedNum afterwards does not update it, and Add does not renumber
            // Ids.
            recipeLen += item.UsedNum;
        }

        public void Add(RecipeItem item)
        {
            recipeTb.Add(item);
            recipeLen += item.UsedNum;
        }

        public void AddRange(List<RecipeItem> items)
        {
            recipeTb.AddRange(items);
            foreach (RecipeItem item in items)
            {
                recipeLen += item.UsedNum;
            }
        }

        public void Insert(int index, List<RecipeItem> items)
        {
            // An index equal to Count is allowed and appends; other out-of-range values return
            // without any change.
            if (index < 0 || index > recipeTb.Count)
            {
                return;
            }
            recipeTb.InsertRange(index, items);
            foreach (RecipeItem item in items)
            {
                recipeLen += item.UsedNum;
            }
            // Renumbers from index onward. Inserting two rows at 1 into rows with Ids 0,1,2 gives
            // Ids 0,1,2,3,4, and the old rows 1 and 2 become 3 and 4.
            for (int i = index; i < recipeTb.Count; i++)
            {
                recipeTb[i].Id = i;
            }
        }

        public void InsertAt(int index, RecipeItem item)
        {
            if (index < 0 || index > recipeTb.Count)
            {
                return;
            }
            recipeTb.Insert(index, item);
            recipeLen += item.UsedNum;
            for (int i = index; i < recipeTb.Count; i++ )
            {
                recipeTb[i].Id = i;
            }
        }

        public void Del(int index)
        {
            if (index < 0 || index >= recipeTb.Count)
            {
                return;
            }
            recipeLen -= recipeTb[index].UsedNum;
            recipeTb.RemoveAt(index);
            // Makes an empty table always report length 0, even if UsedNum values changed after
            // the rows were added.
            if (recipeTb.Count == 0)
            {
                recipeLen = 0;
            }
            // After deleting index 1 from Ids 0,1,2,3, the remaining rows become 0,1,2.
            for (int i = index; i < recipeTb.Count; i++)
            {
                recipeTb[i].Id = i;
            }
        }

        public void DelAll()
        {
            // Clears rows and length together; the tag, the search settings and ExternalAddrUsed
            // are kept.
            recipeTb.Clear();
            recipeLen = 0;
        }

        /// <summary>
        /// 使用控件列表
        /// key:pageno*10000+layerno
        /// </summary>
        private Dictionary<int, List<string>> usedCtrls = new Dictionary<int, List<string>>();
        public Dictionary<int, List<string>> UsedCtrls
        {
            get { return usedCtrls; }
            set { usedCtrls = value; }
        }
    }
}
