/*
 * Checks single parts on the input their rules rest on: the transponder exporter's column layout,
 * the text made from radians, the split of an acoustic blackbox line, the SOG average after its
 * window changes, and the line-by-line file reader. Files are written under the temp path and
 * deleted at the end of their test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using PreciseLog.Export;
using PreciseLog.Utils;
using Xunit;

namespace PreciseLog.Tests
{
    /// <summary>
    /// The parts that no window reaches today, each on the input that its rules rest on.
    /// </summary>
    public class PartsTests
    {
        [Fact]
        public void DevExporter_PutsInertialsBesideTheAcousticsEvenInARecordWithoutThem()
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            var exporter = new DevExporter();
            // No titles are passed. The first record has an acoustic group and then an inertial
            // group, and the second has only an inertial group, which is expected in column 6,
            // where the first record's inertial label went.
            exporter.WriteFile(new List<ColumnTitle>(), new List<object[]>
            {
                new object[] { "Data 1", "Hora 1", "Acústico 1", "Valor 1", "Valor 2", "Inercial 1", "Valor 3", "Valor 4" },
                new object[] { "Data 2", "Hora 2", "Inercial 2", "Valor 5", "Valor 6" },
            });
            exporter.SaveFile(file);

            using (var excel = new ExcelPackage(new FileInfo(file)))
            {
                var ws = excel.Workbook.Worksheets[1];
                Assert.Equal("Inercial 1", ws.Cells[2, 6].Text);
                Assert.Equal(new[] { "Data 2", "Hora 2", "", "", "", "Inercial 2", "Valor 5", "Valor 6" },
                             Enumerable.Range(1, 8).Select(c => ws.Cells[3, c].Text));
                // A row reading Final is expected after the last record.
                Assert.Equal("Final", ws.Cells[4, 1].Text);
            }
            File.Delete(file);
        }

        [Fact]
        public void RadToGMS_WritesTheThousandthsOfASecondWithThreeDigits()
        {
            string latitude, longitude;
            // The input is 12 degrees plus 0.0055 arc seconds, in radians. The expected text shows
            // the seconds with three digits after the point, 0.005, followed by a trailing space.
            QHelper.RadToGMS(out latitude, out longitude, (12 + 0.0055 / 3600) * Math.PI / 180, 0);

            Assert.Equal("12.0° 0' 0.005'' ", latitude);
        }

        [Fact]
        public void ExtractData_SplitsAnAcousticLineAtItsOwnLetters()
        {
            // Type 3 is an acoustic line in the line type enum. The h field is returned as
            // hh:mm:ss, the x, y, z, l and m fields follow in order, and the three digits between
            // the time and x are not returned.
            Assert.Equal(new[] { "09:00:00", "22222222", "3333333333", "004000", "000100", "000200" },
                         BlackboxUtils.ExtractData("h090000800x22222222y3333333333z004000l000100m000200", 3));
        }

        [Fact]
        public void SogManager_KeepsTakingReadingsAfterItsWindowGrows()
        {
            // The window grows from 2 to 4 between two readings, each one second long, before the
            // average is read.
            var sog = new SogManager(2);
            sog.StoreSog("01000", TimeSpan.FromSeconds(1));
            sog.Window = 4;

            sog.StoreSog("02500", TimeSpan.FromSeconds(1));

            Assert.Equal(15.0, sog.MovingAverage, 6);
        }

        [Fact]
        public void FileReader_GivesEveryLineInTurn()
        {
            var file = Path.GetTempFileName();
            var lines = Enumerable.Range(0, 1000).Select(i => "line " + i).ToArray();
            File.WriteAllLines(file, lines);

            var reader = new FileReader(file);
            var read = new List<string>();
            // GetLine returns an empty string at the end of the file, so the loop stops there;
            // none of the written lines is empty, so none ends it early.
            for (var line = reader.GetLine(); line != ""; line = reader.GetLine())
                read.Add(line);

            Assert.Equal(lines, read);
            File.Delete(file);
        }
    }
}
