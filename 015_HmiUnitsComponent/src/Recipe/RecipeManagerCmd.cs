/*
 * Shows the recipe manager dialog from a menu command and, on OK, gathers one variable reference
 * per recipe table and passes the list to the window implementing IWinAddress.
 */
using Hmi.Frame.Comm;
using Hmi.Project.DataTables;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using Hmi.UI.MainWin;
using Hmi.Core;
using Hmi.Project.Control;

namespace Hmi.Units.Component.Recipe
{
    public class RecipeManagerCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            using(var f = new RecipeManagerForm("", -1))
            {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    List<RecipeTable> recipeTable = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetAllTable();
                    List<DataVarIdRef> dataVarIdRefs = new List<DataVarIdRef>();
                    foreach (var item in recipeTable)
                    {
                        // Each table adds at most one reference: VarIdRef wins, NameVarIdRef is
                        // the fallback, and a table with both empty adds nothing.
                        if (!item.VarIdRef.IsEmpty)
                            dataVarIdRefs.Add(item.VarIdRef);
                        else
                        {
                            if (!item.NameVarIdRef.IsEmpty)
                                dataVarIdRefs.Add(item.NameVarIdRef);
                        }
                                          
                    }

                  // Reached only after the dialog returns OK; cancelling skips both the collection
                  // and the update.
                  var win=  HMICore.Ins.Frame.IMainForm.GetWin<IWinAddress>("");
                    win.UpdateVarIdRefs(dataVarIdRefs, "配方索引地址", 0);
                }
            }
        }

     
    }
}
