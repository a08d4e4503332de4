using System.Collections.Generic;
using System.IO;
using System.Text;
using Hmi.LabelImport;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The label import (001): the importer GetImport hands out for a device, and the results the panel checks.</summary>
    public class LabelImportTests
    {
        private static string Export(string text)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            File.WriteAllText(path, text, Encoding.UTF8);
            return path;
        }

        [Fact]
        public void OmronTagExportGivesLabelsOfItsTypesAndSkipsUnknownTypes()
        {
            var path = Export("Name\tNotes\tDataType\tAddress\tComment\n"
                            + "Start\t\tBOOL\t\tstart button\n"
                            + "Speed\t\tDINT\t\tmotor speed\n"
                            + "Pos\t\tMY_STRUCT\t\t\n");
            var labels = new List<OmronEIPLabel>();

            var result = LabelImportController.GetImport(LabelProductType.OmronEIP).LoadLabelList(path, new PrjDev { ID = 3 }, ref labels);

            Assert.True(result == ImportReturn.Success);
            Assert.Equal(2, labels.Count);
            Assert.Equal("Start", labels[0].NodeName);
            Assert.Equal(VarDataTypes.Bit, labels[0].DataType);
            Assert.Equal(VarDataTypes.DWord, labels[1].DataType);
            Assert.Equal(DigitalFmts.Signed, labels[1].DataFmt);
            Assert.Equal(3, labels[1].DeviceID);
        }

        [Fact]
        public void OmronExportWithWrongHeaderFails()
        {
            var path = Export("Name\tType\tComment\nStart\tBOOL\t\n");
            var labels = new List<OmronEIPLabel>();

            var result = LabelImportController.GetImport(LabelProductType.OmronEIP).LoadLabelList(path, new PrjDev(), ref labels);

            Assert.True(result != ImportReturn.Success);
            Assert.Empty(labels);
        }

        [Fact]
        public void ImporterWithoutResultOrWithFailureIsNotSuccess()
        {
            var labels = new List<PouLabel>();
            var result = LabelImportController.GetImport(LabelProductType.Peltaro_XD_TCP_POU).LoadLabelList("none.logic", new PrjDev(), ref labels);

            Assert.True(result != ImportReturn.Success);
            Assert.True(LabelImportController.GetImport(LabelProductType.NULL).LoadLabelList("none.csv", new PrjDev(), ref labels) != ImportReturn.Success);
        }
    }
}
