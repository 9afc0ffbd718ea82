using System;
using System.Collections.Generic;

namespace PreciseLog.Export
{
    /// <summary>
    /// Writes each record over as many rows as its larger transponder group needs, with acoustic
    /// and inertial triples side by side.
    /// </summary>
    class DevExporter : SpreadSheetExporter
    {
        /// <summary>
        /// Data starts below row 1; the row field persists, so a second WriteFile call continues
        /// after the previous "Final" row rather than over it.
        /// </summary>
        private const int START_ROW = 2;
        private int row = START_ROW;
        public DevExporter() : base() { }

        /// <summary>
        /// Agrega las columnas y escribe los valores en un archivo xlsx.
        /// </summary>
        /// <param name="columnsTitle"></param>
        /// <param name="values"></param>
        public override void WriteFile(IEnumerable<ColumnTitle> columnsTitle, IEnumerable<object[]> values)
        {
            int row2 = 0;
            int col = 0;

            if (ws == null)
            {
                return;
            }

            foreach (object[] val in values)
            {
                int headerCounter = 1;
                // Transponder values are read from index 2 onward, three per transponder, so each
                // record must hold at least 2 + 3 * (acoustic + inertial count) entries.
                int counter = START_ROW;
                int acoCount = GetAcousticCounter(val);
                int inerCount = GetInertialCounter(val);

                /* Escribir NroReg y Time */
                ws.SetValue(row, headerCounter++, val[0]);
                ws.SetValue(row, headerCounter++, val[1]);

                // Each group restarts at the record's first row, so the two groups share rows
                // instead of stacking.
                row2 = row;

                /* Escribir los valores de los transpondedores acusticos */
                for (int i = 0; i < acoCount; i++)
                {
                    col = headerCounter;
                    ws.SetValue(row2, col++, val[counter++]);
                    ws.SetValue(row2, col++, val[counter++]);
                    ws.SetValue(row2, col++, val[counter++]);
                    row2++;
                }

                // Inertial columns start right after the three acoustic columns, whether or not
                // the record has acoustic transponders.
                headerCounter += 3;
                row2 = row;

                /* Escribir los valores de los transpondedores inerciales */
                for (int i = 0; i < inerCount; i++)
                {
                    col = headerCounter;
                    ws.SetValue(row2, col++, val[counter++]);
                    ws.SetValue(row2, col++, val[counter++]);
                    ws.SetValue(row2, col++, val[counter++]);
                    row2++;
                }

                /* mayor rango */
                row += acoCount > inerCount ? acoCount : inerCount;
            }

            /* Agrega una fila que da por terminada la lectura del archivo */
            ws.SetValue(row, 1, "Final");
        }

        /// <summary>
        /// Counts entries containing "Acústico"; the cast throws InvalidCastException on any
        /// non-string entry and a null entry leads to a NullReferenceException.
        /// </summary>
        private int GetAcousticCounter(object[] values)
        {
            int counter = 0; /* retorna el numero de transpondedores acusticos */

            foreach (object val in values)
            {
                /* Verifica el acustico para sumar un contador */
                if (((string)val).Contains("Acústico"))
                {
                    counter++;
                }
            }

            return counter;
        }

        /// <summary>
        /// Same counting and cast rules as the acoustic count, matching "Inercial".
        /// </summary>
        private int GetInertialCounter(object[] values)
        {
            int counter = 0; /* retorna el numero de transpondedores inerciales */

            foreach (object val in values)
            {
                /* Verifica el inercial para sumar un contador */
                if (((string)val).Contains("Inercial"))
                {
                    counter++;
                }
            }

            return counter;
        }

        /* Metodos heredados no utilizados */
        protected override void SetColumn(string title, string comment = "")
        {
        }

        protected override void SetColumnsHeader(IEnumerable<ColumnTitle> columns)
        {
        }
    }
}
