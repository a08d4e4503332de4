/*
 * Generates the recipe-upload macro for a function key. When the key's unit is an
 * UpLoadRecipeKeyFunc and the project has at least one recipe table, the items of the first table
 * become a semicolon-separated list of entries. The macro file is then read from the workspace,
 * its FunkeyMacroUnionGetRecipes marker is replaced with that list, and the result is appended to
 * the parameter's StringBuilder. The parameters are not passed on to a successor handler.
 */
namespace Hmi.Builder.Compile.SubBuilder.FuncKeyUnit
{
    using Hmi.Builder.Compile.Core;
    using Hmi.Core;
    using Hmi.Project;
    using Hmi.Project.Var;
    using Hmi.Units.Component.FunctionKey;
    using Hmi.OBVITEC.Core.Shape;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    internal class UploadRecipeHandler:SetFuncElement
    {
        public override void FuncElementHandle(ParameterFunckey parameterFunckey)
        {
            string content = "";
            // A null unit ends the call before the macro file is read. A unit of another type
            // still reads the file but appends nothing, because content stays empty.
            if (parameterFunckey.Unit == null) return;
            if (parameterFunckey.Unit is UpLoadRecipeKeyFunc upLoadRecipeKeyFunc)
            {
                List<Hmi.Project.DataTables.RecipeTable> recipeTables = ModulesManager.Prj.DataTables.XJRecipeDT.RecipeTBs;
                // FindAll with an always-true predicate yields a new list that holds every table
                // in its original order.
                List<Hmi.Project.DataTables.RecipeTable> TableContent = recipeTables.FindAll((t) => { return true; });

                if (TableContent.Count > 0)
                {
                    // Only the first table's items are used; any other tables are ignored.
                    List<Hmi.Project.DataTables.RecipeItem> recipeItems = TableContent[0].RecipeContent;
                    content = GetRecipeListStr(recipeItems);
                }
            }
            string replacePattern = "FunkeyMacroUnionGetRecipes";
            string iniContext = "";

            string funckeyConfigMacroPath = @"Hmi.Units.Component.FunctionKey/Content/FunkeyMacroUnionGetRecipes.ini";
            // The path is resolved against CompileContext.WorkSpacepath and the file is read as
            // UTF-8; a missing file throws here.
            using (StreamReader Reader = new StreamReader(Path.Combine(CompileContext.WorkSpacepath, funckeyConfigMacroPath), System.Text.Encoding.UTF8))
            {
                iniContext = Reader.ReadToEnd();
            }
            // No macro text is appended when the list is empty, which happens with no tables, no
            // items, or only variables without a DataVarInfo.
            if (content != string.Empty)
            {
                parameterFunckey.SB.Append(ReplaceParaMark(iniContext, content, replacePattern));
            }
        }

        private string GetRecipeListStr(List<Hmi.Project.DataTables.RecipeItem> recipeItems)
        {
            // Starts at 1, so the entries of the first item carry item number 1.
            int index = 1;
            string str = "";
            // index is counted up once per item and is written as the item number of each entry.
            recipeItems.ForEach((t) =>
            {
                string recipeItemNum = "";
                t.VarInfos.ForEach((p) =>
                {
                    DataVarInfo dataVarInfo = p.DataVarInfo;
                    if (dataVarInfo != null)
                    {
                        string realStr = "";
                        // Maps the attribute code to a type name: 8 to 13 have their own names, 7
                        // and anything above 13 become REAL, 4 to 6 have their own names, 3
                        // becomes INT, 2 becomes WORD, and 1 or any lower value becomes BOOL.
                        if (dataVarInfo.DataVarAttribute >= 7)
                        {
                            if (dataVarInfo.DataVarAttribute == 8)
                            {
                                realStr = "STRING";
                            }
                            else if (dataVarInfo.DataVarAttribute == 9)
                            {
                                realStr = "CWORD";
                            }
                            else if (dataVarInfo.DataVarAttribute == 10)
                            {
                                realStr = "CDWORD";
                            }
                            else if (dataVarInfo.DataVarAttribute == 11)
                            {
                                realStr = "CDINT";
                            }
                            else if (dataVarInfo.DataVarAttribute == 12)
                            {
                                realStr = "CUDINT";
                            }
                            else if (dataVarInfo.DataVarAttribute == 13)
                            {
                                realStr = "CREAL";
                            }
                            else
                            {
                                realStr = "REAL";
                            }
                        }
                        else if (dataVarInfo.DataVarAttribute >= 3)
                        {
                            if (dataVarInfo.DataVarAttribute == 4)
                            {
                                realStr = "DWORD";
                            }
                            else if (dataVarInfo.DataVarAttribute == 5)
                            {
                                realStr = "DINT";
                            }
                            else if (dataVarInfo.DataVarAttribute == 6)
                            {
                                realStr = "UDINT";
                            }
                            else
                            {
                                realStr = "INT";
                            }
                        }
                        else if (dataVarInfo.DataVarAttribute == 2)
                        {
                            realStr = "WORD";
                        }
                        else
                        {
                            realStr = "BOOL";
                        }
                        // Each entry holds the item number in its fourth field. Example: a
                        // variable of the first item gives R/2,True,WORD,1,1,5.
                        string tempStr = $"{t.Name}/{dataVarInfo.DataVarAttribute},{t.Save},{realStr},{index},{dataVarInfo.StationNo},{dataVarInfo.VarTagIndex}";
                        recipeItemNum = tempStr;
                        // Every entry, including the last, ends with a semicolon, so an item with
                        // two variables adds entry1;entry2; while a variable with a null
                        // DataVarInfo adds nothing.
                        str += tempStr + ";";
                    }
                });
                index++;
            });

            return str;
        }
    }
}
