/*
 * Fills an .xlsx template's Sheet1 with one row per car and writes the result to a second path,
 * leaving the template file as it was. The constructor only records both paths; OutputExcel opens
 * the template, copies its row 6 downward, writes 17 columns per car and saves the workbook. Any
 * failure along the way is shown in a message box and followed by KillExcelProcess.
 */
using System;
using System.Collections.Generic;
using NPOI;
using NPOI.SS.UserModel;
using System.IO;

using System.Diagnostics;

namespace RalroRa
{
    /// <summary>
    /// excel导出类
    /// </summary>
    public class ExcelOutport   
    {
        // NPOI更简便导出数据
        public ExcelOutport(string OriginalPath, string CurrentPath)
        {
            this.OriginalPath = OriginalPath;
            this.CurrentPath = CurrentPath;
        }

        

        /// <summary>
        /// Kills each process named Excel whose start time falls strictly between beforeTime and
        /// afterTime.
        /// </summary>
        private void KillExcelProcess()
        {
            DateTime startTime;
            foreach(Process thisproc   in   Process.GetProcessesByName("Excel"))
            {
                    startTime   =   thisproc.StartTime;
                    if (startTime > beforeTime && startTime < afterTime)
                    {
                        thisproc.Kill();

                    }
            }
        }

        public void OutputExcel(List<Car> pbList)
        {

            MsgBoxTrace mbt = new MsgBoxTrace("OperatorExcel");
            try
                {
                IWorkbook book = new NPOI.XSSF.UserModel.XSSFWorkbook(OriginalPath);

                ISheet sheet =   book.GetSheet("Sheet1");

                for (int i = 0; i < pbList.Count; i++)
                {
                    // Row 6 serves as the layout row: for 3 cars it is copied to rows 7, 8 and 9,
                    // so every row the loop below writes to already has its cells.
                    sheet.GetRow(6).CopyRowTo(7 + i);
                }
                int k = 0;
                mbt.Trace();
                foreach (Car car in pbList)
                {
                    // Rows are zero-based, so car k lands on row 6 + k and its first cell holds k
                    // itself, numbering cars from 0.
                    int r = 6 + k; int c = 0;
                    
                    sheet.GetRow(r).GetCell(c++).SetCellValue(k);
                    // A GpsTime that DateTime.Parse cannot read throws here and ends the export in
                    // the catch below.
                    DateTime dt = DateTime.Parse(car.Pos.GpsTime);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(dt.ToString("yyyy年MM月dd日 HH时mm分ss秒"));
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.SimNO);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.MachineNO);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Team.TeamName);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.CarNO);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.Pointed);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.Direction);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.Speed);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.MileageToday);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.Mileage);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.Status);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.Alarm);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.LevelGPS);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.LevelGSM);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Pos.LevelPOWER);
                    sheet.GetRow(r).GetCell(c++).SetCellValue(car.Addr);
                    k += 1;                  
                }
                mbt.Trace();
                // File.Create overwrites any existing file at CurrentPath.
                FileStream fs = System.IO.File.Create(CurrentPath);
                book.Write(fs);
                fs.Close();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                KillExcelProcess();
            }
        }

        /// <summary>
        /// 模板路径
        /// </summary>
        string OriginalPath;
        /// <summary>
        /// 保存路径
        /// </summary>
        string CurrentPath;
        /// <summary>
        /// Bounds of the start-time window that KillExcelProcess checks.
        /// </summary>
        DateTime beforeTime;
        DateTime afterTime;
    }
}
