using OfficeOpenXml.Style;
using System.Collections.Generic;
using System.Drawing;
using OfficeOpenXml;

namespace PreciseLog.Export
{
    /// <summary>
    /// Lays headers out on rows 1 to 3: group titles higher up, field titles on row 3, with data
    /// from row 4.
    /// </summary>
    class TranspondersExporter : SpreadSheetExporter
    {
        private const int COLUMN_WIDTH = 20;
        /// <summary>
        /// Field titles land on this row; only there does the column advance.
        /// </summary>
        private const int ROW_OFFSET = 3;
        private int fieldsCounter = 0;
        private int currRowOffset = ROW_OFFSET;

        public TranspondersExporter() : base() { }

        /// <summary>
        /// Agrega las columnas y escribe los valores en un archivo xlsx.
        /// </summary>
        /// <param name="columnsTitle"></param>
        /// <param name="values"></param>
        public override void WriteFile(IEnumerable<ColumnTitle> columnsTitle, IEnumerable<object[]> values)
        {
            int row = 4;
            SetColumnsHeader(columnsTitle);
            // Data begins at row 4, under the three header rows.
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
            /* Cambia el numero de fila */
            if (title.Equals("Acoustics") || title.Equals("Inertials"))
            {
                // A group title moves up two rows, from 3 to 1; from a lower offset it stays put.
                // The field count restarts for the new group.
                if (currRowOffset > 2)
                {
                    currRowOffset -= 2;
                }
                fieldsCounter = 0;
            }
            else if (currRowOffset < 3)
            {
                currRowOffset++;
                fieldsCounter++;
            }
            else
            {
                fieldsCounter++;
            }

            // The seventh field after a group title moves up a row and resets the count, so a new
            // sub-heading level starts there.
            if (fieldsCounter > 6)
            {
                currRowOffset--;
                fieldsCounter = 0;
            }

            /* Asigna el estilo y el valor */
            var row = currRowOffset;
            var cell = ws?.Cells[row, nextColumn];
            var column = ws?.Column(nextColumn);

            column.Width = COLUMN_WIDTH;
            cell.Style.Fill.PatternType = ExcelFillStyle.Solid;
            cell.Style.Fill.BackgroundColor.SetColor(Color.LightGreen);
            cell.Style.Font.Bold = true;
            cell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            cell.Value = title;
            // Keeps any note already on the cell, since group titles can share a cell with earlier
            // titles.
            if (cell.Comment == null)
            {
                cell.AddComment(comment, "");
            }

            // Group titles and titles above row 3 share the column of the next field title instead
            // of taking their own.
            if (!title.Equals("Acoustics") && !title.Equals("Inertials"))
            {
                if (currRowOffset >= 3)
                {
                    nextColumn++;
                }
            }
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
