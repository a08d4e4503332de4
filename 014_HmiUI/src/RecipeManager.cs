/*
 * Builds a SQLite recipe database from the project's recipe tables and forwards recipe usage
 * changes for controls. Compile deletes and recreates Recipe.db in a temporary folder keyed by the
 * project's MD5 string. For each recipe table it creates an SQL table with an index column, a name
 * column and one TEXT column per recipe item, and inserts one row per data name. Numeric and
 * string values are normalized before insertion. While doing this it collects each table's item
 * tags, then passes them to CreateElementAndColumns, which writes a RecipeElementAndColumns lookup
 * table over the same open connection. Copy and Remove only forward control changes to XJRecipeDT.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project.DataTables;

namespace Hmi.UI
{
    public class RecipeManager
    {
        /// <summary>
        /// Created once when the type initializes; every use of Ins returns this same object.
        /// </summary>
        private static readonly RecipeManager ins = new RecipeManager();


        public static RecipeManager Ins
        {
            get { return ins; }
        }
        /// <summary>
        /// 编译
        /// </summary>
        public void Compile()
        {
            // The folder depends on the project's MD5 string, so each project compiles into its
            // own Recipe subfolder under the temporary path.
            var dbDir = Path.Combine(ConstValueBase.TemporaryPath,
                ProjectControl.Instance.ProjectInfoControl.GetMD5Str(), "Recipe");

            var dbPath = Path.Combine(dbDir, "Recipe.db");
            if (!Directory.Exists(dbDir))
            {
                Directory.CreateDirectory(dbDir);
            }
            // An existing database is deleted only when it is not occupied; if it is in use, the
            // delete step is skipped and the build continues with CreateFile below.
            if (File.Exists(dbPath) && !FileHelper.IsFileOccupied(dbPath, true))
            {
                try
                {
                    //确认数据库没有被使用
                    if (FileHelper.IsFileOccupied(dbPath, true))
                        throw new IOException();

                    File.Delete(dbPath);
                }
                catch (Exception ex)
                {
                    // If the delete fails, the exception text is shown and Compile returns without
                    // building anything.
                    MessageBox.Show(ex.ToString());
                    return;
                }
            }

            // Starts from an empty database file, so every recipe table is created fresh on each
            // compile.
            SQLiteConnection.CreateFile(dbPath);

            var conn = new SQLiteConnection();
            var builder = new SQLiteConnectionStringBuilder {DataSource = dbPath};
            conn.ConnectionString = builder.ToString();
            // This connection is closed and disposed in the finally block at the end, so it is
            // released on every exit path, including the validation exceptions thrown inside the
            // loop.
            conn.Open();
            //把每个配方表在C#中创建一个写数据库的DataTable

            try
            {
                DataTable dataTable = null;
                List<string> columns = null;
                // Maps each table tag to its item tags in item order; because of the ContainsKey
                // guard, two tables with the same tag append to one shared list.
                var elementAndColumns = new Dictionary<string, List<string>>();
                foreach (var xjRecipeTable in ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetAllTable())
                {
                    dataTable = new DataTable(xjRecipeTable.RecipeTag);
                    dataTable.Columns.Add("序号", typeof (string));
                    dataTable.Columns.Add("名称", typeof (string));
                    // SQL column definitions for the CREATE TABLE statement; each item tag is
                    // wrapped in single quotes as an identifier.
                    columns = new List<string> {"序号 INTEGER", "名称 TEXT"};
                    if (!elementAndColumns.ContainsKey(xjRecipeTable.RecipeTag))
                    {
                        elementAndColumns.Add(xjRecipeTable.RecipeTag, new List<string>());
                    }

                    var dataNames = new List<string>();
                    foreach (var recipeItem in xjRecipeTable.Get())
                    {
                        dataTable.Columns.Add(recipeItem.Tag, typeof (string));
                        // A tag flagged here stops the whole compile: the exception passes through
                        // the outer catch and is rethrown, and tables already written for earlier
                        // recipe tables stay in the file.
                        if (StringHelper.IsSpecialCharSingleBracket(recipeItem.Tag))
                        {
                            LoggingService.Error(
                                string.Format(
                                    LanguageHelper.Ins.GetValueFromText("{0}中的元素【{1}】包含非法字符，请修改元素名称后重新编译"),
                                    xjRecipeTable.RecipeTag, recipeItem.Tag));
                            throw new Exception();
                        }
                        columns.Add("'" + recipeItem.Tag + "' TEXT");
                        // The data names come from the item with the most keys, in that item's key
                        // order. For example, items with keys {A,B} and {A,B,C} give {A,B,C}; when
                        // counts tie, the earlier item's list is kept.
                        if (dataNames.Count < recipeItem.RecipeData.Keys.Count)
                            dataNames = recipeItem.RecipeData.Keys.ToList();
                        elementAndColumns[xjRecipeTable.RecipeTag].Add(recipeItem.Tag);
                    }
                    if (StringHelper.IsSpecialCharSingleBracket(xjRecipeTable.RecipeTag))
                    {
                        LoggingService.Error(
                            string.Format(
                                LanguageHelper.Ins.GetValueFromText("配方表{0}包含非法字符'，请修改数据名称后重新编译"),
                                xjRecipeTable.RecipeTag));
                        MessageBox.Show(
                             string.Format(
                                 LanguageHelper.Ins.GetValueFromText("配方表{0}包含非法字符'，请修改数据名称后重新编译"),
                                 xjRecipeTable.RecipeTag));
                        throw new Exception(
                             string.Format(
                                 LanguageHelper.Ins.GetValueFromText("配方表{0}包含非法字符'，请修改数据名称后重新编译"),
                                 xjRecipeTable.RecipeTag));
                               
                    }
                    // Every data name is checked before any row is built, because each name is
                    // stored as a row value in the name column.
                    if (dataNames.Count > 0)
                    {
                        foreach (var recipeId in dataNames)
                        {
                            if (StringHelper.IsSpecialCharSingleBracket(recipeId))
                            {
                                LoggingService.Error(
                                    string.Format(
                                        LanguageHelper.Ins.GetValueFromText("{0}中的数据名称【{1}】包含非法字符，请修改数据名称后重新编译"),
                                        xjRecipeTable.RecipeTag, recipeId));
                                MessageBox.Show(
                                    string.Format(
                                        LanguageHelper.Ins.GetValueFromText("{0}中的数据名称【{1}】包含非法字符，请修改数据名称后重新编译"),
                                        xjRecipeTable.RecipeTag, recipeId));
                                throw new Exception(
                                    string.Format(
                                        LanguageHelper.Ins.GetValueFromText("{0}中的数据名称【{1}】包含非法字符，请修改数据名称后重新编译"),
                                        xjRecipeTable.RecipeTag, recipeId));
                            }
                        }
                    }
                    // One parameter array per data name, with slots for index, name and one per
                    // item. A slot stays null when that item has no value for the data name, and
                    // null slots are skipped when the INSERT is built.
                    var param = new SQLiteParameter[dataNames.Count][];
                    for (int i = 0; i < dataNames.Count; i++)
                    {
                        param[i] = new SQLiteParameter[2 + xjRecipeTable.Count];
                        param[i][0] = new SQLiteParameter("序号", DbType.Int32);
                        param[i][1] = new SQLiteParameter("名称", DbType.String);
                        // The index is zero-based and follows the order of dataNames.
                        param[i][0].Value = i;
                        param[i][1].Value = dataNames[i];
                        DataRow dataRow = dataTable.NewRow();

                        var dataCell=0;
                        dataRow[dataCell++] = i;
                        dataRow[dataCell++] = dataNames[i];
                        for (int j = 0; j < xjRecipeTable.Count; j++)
                        {
                            // When an item lacks this data name, the in-memory row gets "0" but no
                            // parameter is made, so that SQL column is left out of the INSERT and
                            // stays NULL.
                            if (xjRecipeTable.Get(j).RecipeData.ContainsKey(dataNames[i]))
                            {
                                RecipeItem recipeId = xjRecipeTable.Get(j);
                                // The parameter name is the item tag; the INSERT below reuses it
                                // as the column name.
                                param[i][2 + j] = new SQLiteParameter(recipeId.Tag ?? "", DbType.String);
                                string strValue = recipeId.RecipeData[dataNames[i]];

                                //如果不是字符串也不是浮点数，去掉负号、小数点和开头的0，负数再添加-
                                if (!recipeId.DataTypeStr.Contains("String") && recipeId.DataFmtStr != "Float")
                                {
                                    // Worked example: "-012.50" loses its sign to give "012.50",
                                    // loses its first '.' to give "01250", loses its leading zeros
                                    // to give "1250", and gets the sign back as "-1250". "0.0"
                                    // becomes "00", then empty, then "0". Only the first decimal
                                    // point is removed.
                                    var isnegative = strValue.Length > 0 && strValue[0] == '-';   //是否是负数
                                    if (isnegative)
                                    {
                                        strValue = strValue.Remove(0, 1);
                                    }
                                    var index = strValue.IndexOf('.');    //去掉小数点
                                    if (index >= 0 && index < strValue.Length)
                                    {
                                        strValue = strValue.Remove(index, 1);
                                    }
                                    strValue = strValue.TrimStart('0');   //去掉开头的所有0
                                    if (string.IsNullOrEmpty(strValue))
                                    {
                                        strValue = "0";
                                    }
                                    if (isnegative)
                                    {
                                        strValue = strValue.Insert(0, "-");  //如果是负数，添加-号
                                    }
                                }
                                //如果是字符串，根据配方字符串有效长度改为固定大小的字符串
                                if (recipeId.DataTypeStr.Contains("String"))
                                {
                                    // A string type not matched by the switch leaves factor at 0,
                                    // so the buffer has length 0 and the stored value becomes an
                                    // empty string.
                                    int factor = 0;                                    
                                    switch (recipeId.DataTypeStr)
                                    {
                                        case "Byte_String":
                                            factor = 1;
                                            break;
                                        case "Word_String":
                                            factor = 2;
                                            break;
                                        case "DWord_String":
                                            factor = 4;
                                            break;
                                        case "DDWord_String":
                                            factor = 8;
                                            break;
                                    }
                                    // Example: UsedNum 3 with Word_String gives 6 chars. "AB"
                                    // becomes "AB" followed by four '\0' characters, and
                                    // "ABCDEFGH" is cut to "ABCDEF".
                                    var buffer = new char[recipeId.UsedNum * factor];//字符串总的有效长度
                                    var strBuffer = strValue.ToArray();
                                    Array.Copy(strBuffer, buffer, Math.Min(strBuffer.Length, buffer.Length));//缺少的长度用0增加
                                    strValue = new string(buffer);
                                }
                                param[i][2 + j].Value = strValue;
                                dataRow[dataCell++] = strValue;
                            }
                            else
                            {
                                dataRow[dataCell++] = "0";
                            }
                        }
                        dataTable.Rows.Add(dataRow);
                    }
               
                    // One command is reused for the existence check, the drop, the create and all
                    // inserts of this recipe table; parameters are cleared between uses.
                    using (var command = conn.CreateCommand())
                    {
                        StringBuilder commandText = new StringBuilder();
                        commandText.Append("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' and name = @name");
                        command.CommandText = commandText.ToString();
                        command.Parameters.AddWithValue("@name", xjRecipeTable.RecipeTag);
                        // The file starts empty, so a table already exists here only if an earlier
                        // recipe table had the same tag; dropping it means the later table
                        // replaces the earlier one.
                        int tableCount = Convert.ToInt32(command.ExecuteScalar());
                        command.Parameters.Clear();
                        if (tableCount != 0)
                        {
                            commandText.Clear();
                            // Table and column names are inserted into the SQL text inside single
                            // quotes; the single-quote checks above reject flagged names before
                            // they get here.
                            commandText.AppendFormat("DROP TABLE '{0}'", xjRecipeTable.RecipeTag);
                            command.CommandText = commandText.ToString();
                            command.ExecuteNonQuery();
                        }
                        commandText.Clear();
                        commandText.AppendFormat("CREATE TABLE '{0}' ({1});", xjRecipeTable.RecipeTag, string.Join(",", columns.ToArray()));
                        command.CommandText = commandText.ToString();
                        try
                        {
                            // A failed CREATE is only shown to the user; the loop still goes on to
                            // the inserts for this table.
                            command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                        for (int i = 0; i < dataNames.Count; i++)
                        {
                            StringBuilder cmdValues = new StringBuilder(); 
                            // Only non-null parameter slots contribute, and the same slots are
                            // walked in the same order for both the column list and the
                            // placeholders, so their counts match.
                            cmdValues.Append("INSERT INTO '" + xjRecipeTable.RecipeTag + "'(");
                            command.Parameters.Clear();

                            foreach (var p in param[i])
                            {
                                if (p == null) continue;
                                command.Parameters.AddWithValue("@" + p.ParameterName, p.Value);
                                cmdValues.Append("'" + p.ParameterName + "',");
                            }
                            // Removes the trailing comma. The index and name slots are never null,
                            // so the list always has at least two entries.
                            cmdValues.Remove(cmdValues.Length - 1, 1);
                            cmdValues.Append(") VALUES (");
                            foreach (var p in param[i])
                            {
                                if (p != null) cmdValues.Append("?,");
                            }
                            cmdValues.Remove(cmdValues.Length - 1, 1);
                            cmdValues.Append(")");
                            command.CommandText = cmdValues.ToString();
                            try
                            {
                                // Each row is inserted separately; a failed row is shown and the
                                // next row is still attempted.
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString());
                            }
                        }

                    }
                }
                // Runs after all recipe tables are written, on the same open connection; it is
                // skipped when there were no recipe tables.
                CreateElementAndColumns(conn, elementAndColumns);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        public void CreateElementAndColumns(SQLiteConnection connect, Dictionary<string, List<string>> elementAndColumns)
        {
            // The early return also protects the Max call below, which throws on an empty
            // sequence.
            if (elementAndColumns == null || elementAndColumns.Count == 0)
                return;
            var commandText = new StringBuilder();
            using (var command = connect.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' and name = 'RecipeElementAndColumns'";
                int tableCount = Convert.ToInt32(command.ExecuteScalar());
                if (tableCount > 0)
                {
                    command.CommandText = "DROP TABLE 'RecipeElementAndColumns'";
                    command.ExecuteNonQuery();
                }
                // The widest recipe table sets the width. For example, tables with 2 and 5 items
                // give a tablename column plus col0 through col4.
                int columnsCount = elementAndColumns.Values.Select(n => n.Count).Max();

                //创建表
                var columns = new List<string> { "'tablename' TEXT" };
                for (int i = 0; i < columnsCount; i++)
                {
                    columns.Add(string.Format("'col{0}' TEXT", i));
                }
                commandText.AppendFormat("CREATE TABLE 'RecipeElementAndColumns' ({0});", string.Join(",", columns));
                command.CommandText = commandText.ToString();
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                //添加数据
                var dt = new DataTable("RecipeElementAndColumns");
                // The DataTable columns are named after the full definition strings, such as
                // "'col0' TEXT"; only their order matters, because rows are read back by position.
                foreach (var column in columns)
                {
                    dt.Columns.Add(column, typeof(string));
                }
                foreach (var item in elementAndColumns)
                {
                    var dr = dt.NewRow();
                    dr[0] = item.Key;
                    int i = 1;
                    foreach (var column in item.Value)
                    {
                        // Narrower tables leave their trailing cells as DBNull, and
                        // Convert.ToString turns these into empty strings at insert time.
                        dr[i++] = column;
                    }
                    dt.Rows.Add(dr);
                }

                foreach (DataRow dr in dt.Rows)
                {
                    var items = dr.ItemArray;
                    var placeholders = new List<string>();
                    command.Parameters.Clear();
                    for (int k = 0; k < items.Length; k++)
                    {
                        placeholders.Add("@p" + k);
                        // ItemArray has one entry per column, so every insert supplies a value for
                        // every column of the table.
                        command.Parameters.AddWithValue("@p" + k, Convert.ToString(items[k]));
                    }
                    // The INSERT has no column list, so values depend on matching the column order
                    // used in CREATE TABLE above.
                    command.CommandText = "INSERT INTO 'RecipeElementAndColumns' VALUES (" + string.Join(", ", placeholders) + ");";
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
        }
        public void Copy(string oldName, int oldWinno, string newName, int newWinno)
        {
            // The new name and window number are passed before the old ones, matching the argument
            // order CopyUsedCtrl takes.
            UIHelper.Ins.Project.DataTables.XJRecipeDT.CopyUsedCtrl(newName, newWinno, oldName, oldWinno);
        }
        /// <summary>
        /// Releases recipe usage for a deleted shape. For a UnionShape, only direct children that
        /// are BaseSelectedControl are handled, and nested unions are not searched; any other shape
        /// type is ignored.
        /// </summary>
        public void Remove(BaseShape shape)
        {
            if (shape is UnionShape)
            {
                var us = shape as UnionShape;
                foreach (var s in us.shapes)
                {
                    if (s is BaseSelectedControl)
                    {
                        var c = s as BaseSelectedControl;
                        UIHelper.Ins.Project.DataTables.XJRecipeDT.RemoveUsedCtrl(c.CtrlName, c.WinNo);
                    }
                }
            }
            else if (shape is BaseSelectedControl)
            {
                var c = shape as BaseSelectedControl;
                UIHelper.Ins.Project.DataTables.XJRecipeDT.RemoveUsedCtrl(c.CtrlName, c.WinNo);
            }
        }
    }
}
