using System;
using System.Collections.Generic;
using System.IO;
using OfficeOpenXml;

namespace PreciseLog.Export
{
    /// <summary>
    /// Exporta los datos a un libro excel
    /// de forma personalizada.
    /// </summary>
    public abstract class SpreadSheetExporter
    {
        /* excel */
        protected ExcelPackage excel;
        /// <summary>
        /// Subclasses write to this single sheet, created with the package.
        /// </summary>
        protected ExcelWorksheet ws;
        protected int nextColumn;

        /* datos por defecto */
        protected string defaultWorksheetName = "Worksheet1";
        protected double defaultColumnWidth = 25;
        /// <summary>
        /// Row used for header titles by the general layout.
        /// </summary>
        protected int titleRowOffset = 1;
        protected int titleRowOffsetT = 2;

        public SpreadSheetExporter()
        {
            excel = new ExcelPackage();
            excel.Workbook.Worksheets.Add(defaultWorksheetName);
            ws = excel.Workbook.Worksheets[defaultWorksheetName];
            nextColumn = 1;
        }

        /// <summary>
        /// Guarda en libro excel.
        /// </summary>
        /// <param name="filename">nombre del archivo</param>
        public virtual void SaveFile(string filename)
        {
            // Rejects null or empty names before touching the package.
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("The parameter has a invalid value");
            }

            // The package is disposed and cleared after the first save, so later saves do nothing
            // and WriteFile can no longer be used on this instance.
            if (excel != null)
            {
                FileInfo output = new FileInfo(filename);
                excel.SaveAs(output);
                excel.Dispose();
                excel = null;
            }

        }

        /// <summary>
        /// Metodo virtual para la escritura en archivo.
        /// </summary>
        /// <param name="columnsTitle">coleccion de columnas</param>
        /// <param name="values">coloeccion de valores</param>
        public abstract void WriteFile(IEnumerable<ColumnTitle> columnsTitle, IEnumerable<object[]> values);

        /// <summary>
        /// Establece las columnas
        /// </summary>
        /// <param name="columns"></param>
        protected abstract void SetColumnsHeader(IEnumerable<ColumnTitle> columns);

        /// <summary>
        /// Establece una columna
        /// </summary>
        /// <param name="title">titulo de la columna</param>
        /// <param name="comment">comentario de la columna</param>
        protected abstract void SetColumn(string title, string comment = "");

    }
}
