/*
 * Moves tabular data between Excel workbooks and ADO.NET through OleDb. The file extension decides
 * whether the ACE 12.0 provider (.xlsx) or the Jet 4.0 provider (anything else) is used.
 * LoadDataFromExcel reads the first sheet into a DataSet. ExportDataToExcel creates a fresh
 * workbook, builds one text column per DataTable column and inserts every row. The two dialog
 * helpers let the user pick a path, then write the file and open it with its associated program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace RalroRa
{

    public static class ExcelTool
    {
        /// <summary>
        /// 判断Excel的版本,false-2003以前版本 true-2007以后版本
        /// </summary>
        public static bool IsExcel2007(string FileName)
        {
            // Only the extension is checked, case-insensitively, so a .xlsm or .xlsb file is
            // treated as the older format.
            if (System.IO.Path.GetExtension(FileName).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询Excel的连接字符串
        /// </summary>
        /// <param name="excelFile">excel文件</param>
        /// <param name="no_HDR">true:查询字段性数据，false：查询数据包括字段信息</param>
        public static string GetExcelConnectionString(String excelFile, bool no_HDR)
        {

            StringBuilder sbConnection = new StringBuilder();
            if (IsExcel2007(excelFile))
            {
                sbConnection.Append("Provider=Microsoft.Ace.OleDb.12.0;data source=" + excelFile + ";Extended Properties='Excel 12.0;");
            }
            else
            {
                sbConnection.Append("Provider=Microsoft.Jet.OleDb.4.0;data source=" + excelFile + ";Extended Properties='Excel 8.0;");
            }
            // HDR controls whether the first row supplies column names. IMEX=1 makes the provider
            // read mixed-type columns as text.
            if (no_HDR)
            {
                sbConnection.Append("HDR=NO;IMEX=1'");
            }
            else
            {
                sbConnection.Append("HDR=YES;IMEX=1'");
            }
            return sbConnection.ToString();
        }

        /// <summary>
        /// 写入Excel的连接字符串
        /// </summary>
        /// <param name="excelFile">excel文件</param>
        public static string GetExcelConnectionStringByWrite(String excelFile)
        {
            // Unlike the read string, this one sets neither HDR nor IMEX, so the provider defaults
            // apply when creating and inserting.
            if (IsExcel2007(excelFile))
            {
                return "Provider=Microsoft.Ace.OleDb.12.0;data source=" + excelFile + ";Extended Properties='Excel 12.0;'";
            }
            else
            {
                return "Provider=Microsoft.Jet.OleDb.4.0;data source=" + excelFile + ";Extended Properties='Excel 8.0;'";
            }
        }


        /// <summary>
        /// 加载Excel数据到DataSet
        /// </summary>
        /// <param name="filePath">文件地址</param>
        public static DataSet LoadDataFromExcel(String filePath)
        {
            OleDbConnection conn = null;
            OleDbDataAdapter ada = null;
            DataTable dtExcelTableName = null;
            try
            {
                //连接字符串
                conn = new OleDbConnection(ExcelTool.GetExcelConnectionString(filePath, false));
                conn.Open();
                //获取Excel中数据表的名称
                dtExcelTableName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // Only the first table reported by the schema is read. A workbook that reports no
                // tables throws here and ends in the error message below.
                String TableName = dtExcelTableName.Rows[0]["TABLE_NAME"].ToString().Trim();
                // Sheets are addressed as "name$"; quoted names end in "$'". Any other name gets
                // the '$' appended before it is used in the query.
                if (!TableName.EndsWith("$") && !TableName.EndsWith("$'"))
                {
                    TableName = TableName + "$";
                }

                //创建数据填充器
                ada = new OleDbDataAdapter("SELECT * FROM [" + TableName + "]", conn);
                DataSet ds = new DataSet();
                //根据sql语句把Excel中的数据填充到DataSet中
                ada.Fill(ds, TableName);
                return ds;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than logged, and the caller receives null.
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_excel_1") + ":" + ex.Message, FormStartup.lc.GetStringRes("str_tip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            finally
            {
                if (dtExcelTableName != null)
                {
                    dtExcelTableName.Clear();
                }

                if (ada != null)
                {
                    ada.Dispose();
                }

                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 将DataTable的数据导出到Excel文件
        /// </summary>
        /// <param name="filePath">文件的路径</param>
        /// <param name="dt">数据源</param>
        public static bool ExportDataToExcel(String filePath, DataTable dt)
        {
            OleDbConnection conn = null;
            OleDbCommand cmd = null;

            try
            {

                // An existing file is removed first, so the provider creates a new workbook rather
                // than adding to the old one.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                conn = new OleDbConnection(ExcelTool.GetExcelConnectionStringByWrite(filePath));
                conn.Open();

                StringBuilder SbCommand = new StringBuilder();

                SbCommand.Append("CREATE TABLE [Sheet1](");
                for (int iCol = 0; iCol < dt.Columns.Count; iCol++)
                {
                    String name = dt.Columns[iCol].ColumnName;
                    // A leading '#' is stripped from column names before they become Excel
                    // headers.
                    if (name.StartsWith("#"))
                    {
                        name = name.Substring(1);
                    }
                    SbCommand.Append("[" + name + "] text,");
                }

                // Drops the comma left after the last column definition.
                SbCommand = SbCommand.Remove(SbCommand.Length - 1, 1);
                SbCommand.Append(")");

                cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                // Timeout of 3600 seconds, applied to the create and to every insert.
                cmd.CommandTimeout = 3600;
                cmd.CommandText = SbCommand.ToString();
                //创建Excel数据表（表名为Sheet1）
                cmd.ExecuteNonQuery();

                StringBuilder SbSqlValues = new StringBuilder();
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    // OleDb binds '?' placeholders by position, so the "@p" names added below
                    // matter only for their order.
                    SbSqlValues.Append("?");
                    if (col != dt.Columns.Count - 1)
                    {
                        SbSqlValues.Append(",");
                    }
                }
                SbCommand.Remove(0, SbCommand.Length);
                SbCommand.Append("INSERT INTO [Sheet1] VALUES (").Append(SbSqlValues).Append(")");
                cmd.CommandText = SbCommand.ToString();
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    cmd.Parameters.Clear();
                    for (int col = 0; col < dt.Columns.Count; col++)
                    {
                        // Every cell is written as its ToString() text, matching the text columns
                        // created above; DBNull becomes an empty string.
                        cmd.Parameters.AddWithValue("@p" + col, dt.Rows[row][col].ToString());
                    }
                    //插入数据
                    cmd.ExecuteNonQuery();
                }
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_excel_2") + ":" + dt.Rows.Count, FormStartup.lc.GetStringRes("str_tip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_excel_3") + ":" + ex.Message, FormStartup.lc.GetStringRes("str_tip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                // The passed DataTable is disposed whether the export succeeds or fails.
                if (dt != null)
                {
                    dt.Dispose();
                }

                if (cmd != null)
                {
                    cmd.Dispose();
                }

                if (conn != null)
                {
                    conn.Close();
                }
            }
        }




        /// <summary>
        /// 将内容写入excel文件，带保存对话框
        /// </summary>
        public static void ExportExcelWithContent(byte[] content, String fileName)
        {
            // Cancelling the dialog does nothing. Write errors are only logged, with no message to
            // the user.
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = fileName;
                sfd.DefaultExt = "xls";
                sfd.Filter = "Excel2003|*.xls|Excel2007|*.xlsx";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllBytes(sfd.FileName, content);
                    if (File.Exists(sfd.FileName))
                    {
                        // Opens the saved file with whatever program the system associates with
                        // its extension.
                        Process.Start(sfd.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /// <summary>
        /// 将datatable的信息导出到excel文件里，带保存对话框
        /// </summary>
        public static void ExportExcel(DataTable dt, String fileName)
        {
            try
            {

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = fileName;
                sfd.DefaultExt = "xls";
                sfd.Filter = "Excel2003|*.xls|Excel2007|*.xlsx";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen extension picks the provider through IsExcel2007.
                    // ExportDataToExcel shows its own success or error message, and the file is
                    // opened only when it returns true.
                    if (ExportDataToExcel(sfd.FileName, dt))
                    {
                        Process.Start(sfd.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }
    }
}
