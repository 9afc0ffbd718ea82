using System.Collections.Generic;
using System.Drawing;
using OfficeOpenXml.Style;
using OfficeOpenXml;

namespace PreciseLog.Export
{
    /// <summary>
    /// Exporta los datos a un libro excel
    /// de forma general.
    /// </summary>
    class GeneralExporter : SpreadSheetExporter
    {

        /// <summary>
        /// Constructor de la clase General Exporter
        /// </summary>
        public GeneralExporter()
        {
            // Repeats the base constructor's setup, so a fresh package and worksheet replace the
            // ones the base created, which are released first.
            excel.Dispose();
            excel = new ExcelPackage();
            excel.Workbook.Worksheets.Add(defaultWorksheetName);
            ws = excel.Workbook.Worksheets[defaultWorksheetName];
            nextColumn = 1;
        }

        /// <summary>
        /// Agrega las columnas y escribe los valores en un archivo xlsx.
        /// </summary>
        /// <param name="columnsTitle"></param>
        /// <param name="values"></param>
        public override void WriteFile(IEnumerable<ColumnTitle> columnsTitle, IEnumerable<object[]> values)
        {
            // Data begins at row 3, leaving row 2 empty below the titles written on
            // titleRowOffset.
            int row = 3;

            SetColumnsHeader(columnsTitle);
            // LoadFromArrays puts each array on its own row starting at column 1, in the same
            // order as the header columns.
            ws.Cells[row++, 1].LoadFromArrays(values);
        }

        /// <summary>
        /// Establece las columnas a una hoja excel
        /// </summary>
        /// <param name="columns"></param>
        protected override void SetColumnsHeader(IEnumerable<ColumnTitle> columns)
        {
            foreach (var column in columns)
            {
                SetColumn(column.Title, column.Comment);
            }
        }

        /// <summary>
        ///  Fija el titulo y la columna en excel
        /// </summary>
        /// <param name="title">titulo</param>
        /// <param name="comment">comentario</param>
        protected override void SetColumn(string title, string comment = "")
        {
            // The null-conditional gives null when ws is null, and the following member accesses
            // then throw anyway.
            var cell = ws?.Cells[titleRowOffset, nextColumn];
            var column = ws?.Column(nextColumn);

            column.Width = defaultColumnWidth;
            cell.Style.Fill.PatternType = ExcelFillStyle.Solid;
            cell.Style.Fill.BackgroundColor.SetColor(Color.LightGreen);
            cell.Style.Font.Bold = true;
            cell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            cell.Value = title;
            // Adds a note even when comment is empty; calling this twice on the same cell would
            // try to add a second note.
            cell.AddComment(comment, "");
            // Titles fill consecutive columns from 1, one per call; nextColumn is never reset.
            nextColumn++;
        }

        /// <summary>
        /// Guarda en libro excel.
        /// </summary>
        /// <param name="filename">nombre del archivo</param>
        public override void SaveFile(string filename)
        {
            base.SaveFile(filename);
        }
    }
}
