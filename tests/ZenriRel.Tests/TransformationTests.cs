using System;
using System.Data;
using System.Linq;
using System.Threading;
using melrorio.DataTransformation;
using Xunit;

namespace ZenriRel.Tests
{
    public class TransformationTests
    {
        private static DataSet Source(params object[][] rows)
        {
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("In");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Qty", typeof(string));
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            return ds;
        }

        [Fact]
        public void ModuleCopiesConvertsAndFiltersRows()
        {
            xx_ErrorOutputCollection errors = new xx_ErrorOutputCollection();
            xx_Module module = new xx_Module("import", errors);
            DataTable output = module.DsDestination.Tables.Add("Out");
            output.Columns.Add("Name", typeof(string));
            output.Columns.Add("Qty", typeof(int));
            output.Columns.Add("Batch", typeof(string));
            module.Variables.Add("Batch", "B1");
            DataTable skipped = module.DsDestination.Tables.Add("Skipped");
            skipped.Columns.Add("Name", typeof(string));

            xx_Flow flow = new xx_Flow("rows", module);
            flow.Source = new xx_DataSetSource(Source(new object[] { "a", "1" }, new object[] { "skip", "2" }, new object[] { "b", "12" }, new object[] { "c", "x" }), "In");
            xx_ConditionTask condition = new xx_ConditionTask("Name <> 'skip'", "filter", flow);
            xx_ConvertTask convert = new xx_ConvertTask("qty", flow, typeof(string), typeof(int));
            convert.Mappings.Add(new xx_Mapping("Qty", "Count"));
            xx_WriteDataSetTask write = new xx_WriteDataSetTask(module.DsDestination, "Out", "write", flow);
            write.Mappings.Add(new xx_Mapping("Name", "Name"));
            write.Mappings.Add(new xx_Mapping("Count", "Qty"));
            write.Mappings.Add(new xx_Mapping(xx_Mapping.VARIABLES, "Batch", "Out", "Batch"));
            xx_WriteDataSetTask skip = new xx_WriteDataSetTask(module.DsDestination, "Skipped", "skip", flow);
            skip.Mappings.Add(new xx_Mapping("Name", "Name"));
            flow.Source.StartTask = condition;
            condition.NextTask = convert;
            condition.NextFalseTask = skip;
            convert.NextTask = write;
            xx_ModuleVersion version = new xx_ModuleVersion(new Version(1, 0));
            version.Flows.Add(flow);
            module.Versions.Add(version);

            module.Execute(new Version(1, 0));

            Assert.Equal(new[] { "a:1:B1", "b:12:B1" }, output.Rows.Cast<DataRow>().Select(r => r["Name"] + ":" + r["Qty"] + ":" + r["Batch"]));
            Assert.Equal(new[] { "skip" }, skipped.Rows.Cast<DataRow>().Select(r => r["Name"]));
            Assert.Contains(errors.Collection, e => e.Number == 1623 && e.ErrorType == xx_ErrorTypes.Error);
            Assert.False(module.IsExecuting);
        }

        private class WaitingTask : xx_Task
        {
            public readonly ManualResetEvent Release = new ManualResetEvent(false);

            public WaitingTask(xx_Flow flow) : base("wait", flow) { }

            public override void Execute(xx_NameValueCollection data)
            {
                Release.WaitOne();
            }
        }

        [Fact]
        public void ModuleRunsInTheBackgroundOnceAtATime()
        {
            xx_Module module = new xx_Module("import", new xx_ErrorOutputCollection());
            xx_Flow flow = new xx_Flow("rows", module);
            flow.Source = new xx_DataSetSource(Source(new object[] { "a", "1" }), "In");
            WaitingTask wait = new WaitingTask(flow);
            flow.Source.StartTask = wait;
            xx_ModuleVersion version = new xx_ModuleVersion(new Version(1, 0));
            version.Flows.Add(flow);
            module.Versions.Add(version);

            module.BeginExec(new Version(1, 0));
            Assert.Throws<InvalidOperationException>(() => module.BeginExec(new Version(1, 0)));
            wait.Release.Set();
            for (int i = 0; i < 100 && module.IsExecuting; i++)
            {
                Thread.Sleep(50);
            }
            Assert.False(module.IsExecuting);
        }

        [Fact]
        public void MissingTablesAndMappingsAreReported()
        {
            xx_ErrorOutputCollection errors = new xx_ErrorOutputCollection();
            xx_Module module = new xx_Module("import", errors);
            xx_Flow flow = new xx_Flow("rows", module);
            flow.Source = new xx_DataSetSource(Source(new object[] { "a", "1" }), "Other");
            Assert.Null(flow.Source.ReadNext());

            xx_NameValueCollection data = xx_DataSetSource.DataRowToNameValue(Source(new object[] { "a", "1" }).Tables[0].Rows[0]);
            new xx_ConvertTask("qty", flow).Execute(data);
            new xx_WriteDataSetTask(module.DsDestination, "Missing", "write", flow).Execute(data);

            Assert.Equal(new[] { xx_ErrorTypes.Warning, xx_ErrorTypes.Error, xx_ErrorTypes.Error }, errors.Collection.Select(e => e.ErrorType).ToArray());
            Assert.Equal(1602, errors.Collection[0].Number);
            Assert.Equal(1614, errors.Collection[2].Number);
            Assert.Equal(errors.Collection, errors.GetList());
            Assert.True(errors.Exists(xx_ErrorTypes.Warning, errors.Collection[0].Message));
        }
    }
}
