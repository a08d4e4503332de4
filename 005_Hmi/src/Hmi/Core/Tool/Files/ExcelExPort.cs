/*
 * Moves tabular data between DataTable, Excel files and JSON text. TableToExcel writes a table to
 * an .xls or .xlsx workbook through NPOI, with a header row of column names and every value stored
 * as text. ToDataTableTwo builds a typed table from a JSON array of objects with Json.NET.
 * JsonToDataTable instead cuts the JSON text apart with string replacements and regular
 * expressions, and it yields string columns. The methods are static and independent, and none
 * keeps state between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Hmi.Core.Tool.Files
{
    /// <summary>
    /// Excel导入导出
    /// </summary>
    public class ExcelExPort
    {

        /// <summary>
        /// DataTable导出到Excel文件
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <param name="file">导出路径(包括文件名与扩展名)</param>
        public static void TableToExcel(DataTable dt, string file)
        {
            IWorkbook workbook;
            // The extension check ignores case; any extension other than .xls or .xlsx makes the
            // method return without creating a file.
            string fileExt = Path.GetExtension(file).ToLower();
            if (fileExt == ".xlsx") { workbook = new XSSFWorkbook(); }
            else if (fileExt == ".xls") { workbook = new HSSFWorkbook(); }
            else { workbook = null; }
            if (workbook == null) { return; }
            // A table with no name gets a sheet called Sheet1.
            ISheet sheet = string.IsNullOrEmpty(dt.TableName) ? workbook.CreateSheet("Sheet1") : workbook.CreateSheet(dt.TableName);

            //表头  
            IRow row = sheet.CreateRow(0);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                ICell cell = row.CreateCell(i);
                cell.SetCellValue(dt.Columns[i].ColumnName);
            }

            //数据  
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Data rows start at row 1 because row 0 holds the header.
                IRow row1 = sheet.CreateRow(i + 1);
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    ICell cell = row1.CreateCell(j);
                    // Values are written as strings, so numbers and dates become text cells and
                    // DBNull becomes an empty cell.
                    cell.SetCellValue(dt.Rows[i][j].ToString());
                }
            }
            //转为字节数组  
            MemoryStream stream = new MemoryStream();
            // The workbook is rendered in memory first; FileMode.Create then replaces any existing
            // file at that path.
            workbook.Write(stream);
            var buf = stream.ToArray();
            //保存为Excel文件  
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write)) { fs.Write(buf, 0, buf.Length); fs.Flush();}

        }

        /// <summary>
        /// Json 转 DataTable
        /// </summary>
        /// <param name="json">Json字符串</param>
        public static DataTable ToDataTableTwo(string json)
        {
            DataTable dt = new DataTable();  //实例化
            try
            {
                // Any parse or type error is passed on to the caller, so no empty or partial table
                // is returned as if the conversion had succeeded.
                List<Dictionary<string, object>> arrayList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(json);
                // The JSON literal null deserializes to a null list, so Count throws; an empty
                // array yields a table with no columns.
                if (arrayList.Count > 0)
                {
                    // Each element must deserialize to Dictionary<string, object>, or deserialization
                    // throws.
                    foreach (Dictionary<string, object> dictionary in arrayList)
                    {
                        // An object with no keys ends the conversion, returning the rows added so
                        // far and dropping any objects after it.
                        if (dictionary.Keys.Count<string>() == 0)
                        {
                            return dt;
                        }
                        // Columns come from the first object only, each typed after its value:
                        // [{"a":1,"b":"x"}] gives a as Int64 and b as String, and a null value
                        // there throws when GetType is called.
                        if (dt.Columns.Count == 0)
                        {
                            foreach (string key in dictionary.Keys)
                            {
                                dt.Columns.Add(key, dictionary[key].GetType());
                            }
                        }
                        DataRow dataRow = dt.NewRow();
                        foreach (string key in dictionary.Keys)
                        {
                            // A key that was not in the first object throws, as does a value that
                            // cannot be stored in its column's type.
                            dataRow[key] = dictionary[key];
                        }
                        dt.Rows.Add(dataRow);
                    }
                }
            }
            catch
            {
                throw;
            }
            return dt;
        }


        /// <summary>  
        /// 转换json为datatable  
        /// </summary>  
        ///   eg:
        ///   [{"HEADSTRING":"1","HEADNAME":"","HEADDATE":"2019/1/31 19:15:00","HEADSFSL":"1"}]
        ///   or {"Mtags":[{"HEADSTRING":"1","HEADNAME":"","HEADDATE":"2019/1/31 19:15:00","HEADSFSL":"1"}]}
        /// <returns></returns>  
        public static DataTable JsonToDataTable(string strJson)
        {
            // Rewrites the text so * separates fields and # separates each key from its value:
            // {"A":"1","B":""} becomes {"A"#"1"*"B"#""}. Keys and values must not contain * or #,
            // and each comma must be followed directly by the quote of the next key.
            strJson = strJson.Replace(",\"", "*\"").Replace("\":", "\"#").ToString();
            //取出表名  
            Regex rg = new Regex(@"(?<={)[^:]+(?=:\[)", RegexOptions.IgnoreCase);
            // Match.Value is an empty string when the pattern finds nothing, and that becomes the
            // table name.
            string strName = rg.Match(strJson).Value;

            DataTable tb = null;

            //去除表名  
            strJson = strJson.Substring(strJson.IndexOf("[") + 1);
            // The cut above keeps the whole text when there is no [, since IndexOf returns -1;
            // with no ] this Substring gets a length of -1 and throws.
            strJson = strJson.Substring(0, strJson.IndexOf("]"));

            //获取数据  
            rg = new Regex(@"(?<={)[^}]+(?=})");
            // Each {...} without nested braces becomes one row; with no matches tb stays null and
            // null is returned.
            MatchCollection mc = rg.Matches(strJson);
            for (int i = 0; i < mc.Count; i++)
            {
                string strRow = mc[i].Value;
                string[] strRows = strRow.Split('*');

                //创建表  
                if (tb == null)
                {
                    // The first row alone fixes the columns, named by the text before # with
                    // surrounding quotes removed; these columns hold strings.
                    tb = new DataTable();
                    tb.TableName = strName;
                    foreach (string str in strRows)
                    {
                        DataColumn dc = new DataColumn();
                        string[] strCell = str.Split('#');
                        if (strCell[0].Substring(0, 1) == "\"")
                        {
                            int a = strCell[0].Length;
                            dc.ColumnName = strCell[0].Substring(1, a - 2);
                        }
                        else
                        {
                            dc.ColumnName = strCell[0];
                        }

                        tb.Columns.Add(dc);
                    }
                    tb.AcceptChanges();
                }

                //增加内容  
                var dr = tb.NewRow();
                // Cells are filled by position, so each later object needs its keys in the same
                // order and no more fields than the first. Quotes are stripped, and full-width
                // commas and colons become ASCII ones.
                for (int j = 0; j < strRows.Length; j++)
                    dr[j] = strRows[j].Split('#')[1].Trim().Replace("，", ",").Replace("：", ":").Replace("\"", "");
                tb.Rows.Add(dr);
                // AcceptChanges marks each added row as unchanged.
                tb.AcceptChanges();
            }

            return tb;
        }
    }

}
