/*
 * Tests of the compile check chain. The first test fills the CheckXmlUtil singleton with a
 * two-function comm library, runs the full chain from ZalvanoHandlerBuilder, and expects it to
 * pass with no raised results. It also expects the receive function's checks to be collected and
 * the global page values to be set. The second test links three handlers by hand behind a failing
 * one and expects exactly one error to be raised. Both subscribe to the static
 * OutputLog.CompileResultEvent only inside try/finally, so no handler outlives its test.
 */
using System.Collections.Generic;
using System.IO;
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Builder.Compile.CompileCheckHandlers;
using Hmi.Builder.Compile.Interface;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The compile check chain of 008 (ZalvanoHandlerBuilder, CompileCheck) as CompileMain runs it.
    /// </summary>
    public class CompileTests
    {
        [Fact]
        public void CheckChainRunsEveryCheckerAndCollectsTheReceiveChecks()
        {
            var util = CheckXmlUtil.Instance;
            // CheckXmlUtil is a singleton, so results from an earlier run are cleared before the
            // assertions on checkResult.
            util.checkResult.Clear();
            util.GolobalPageCon.GolobalPageSetValue = new GolobalPageSetValue();
            var receive = new CommFunctionInfo { Name = "ReadState", CommDirect = CommDirectEnum.Receive };
            receive.List.Add(new CheckInfo { Name = "head", Type = CheckType.Equal, Value = "A5" });
            receive.List.Add(new CheckInfo { Name = "err", Type = CheckType.NotEqual, Value = "FF" });
            // An ElementInfo is not a CheckInfo, so "data" is not expected among the collected
            // checks.
            receive.List.Add(new ElementInfo { Name = "data" });
            // The Send function's check "5A" is not expected in checkResult either: only the two
            // Receive checks, in list order.
            var send = new CommFunctionInfo { Name = "WriteState", CommDirect = CommDirectEnum.Send };
            send.List.Add(new CheckInfo { Name = "head", Type = CheckType.Equal, Value = "5A" });
            util.CommLib = new CommLib();
            util.CommLib.List.Add(receive);
            util.CommLib.List.Add(send);
            var project = Hmi.Project.HMIProject.New("demo");
            // A GUID-named folder per run, deleted in the finally block together with anything the
            // chain wrote there.
            project.Info.Path = Path.Combine(Path.GetTempPath(), "hmi-check-" + System.Guid.NewGuid().ToString("N"), "demo.xjp");
            Hmi.Core.HMICore.Ins.Project = project; // FileSizeChecker holds its compile output against the panel's storage
            var raised = new List<CompileResultMessage>();
            void OnResult(object s, CompileResultLog e) => raised.Add(e.Result);
            Hmi.Builder.Compile.Event.OutputLog.CompileResultEvent += OnResult;
            try
            {
                Assert.True(CompileCheck.Check(null, new ZalvanoHandlerBuilder().Creat()));
            }
            finally
            {
                Hmi.Builder.Compile.Event.OutputLog.CompileResultEvent -= OnResult;
                util.CommLib = null;
                Hmi.Core.HMICore.Ins.Project = null;
                Directory.Delete(Path.GetDirectoryName(project.Info.Path), true);
            }

            Assert.Empty(raised);
            Assert.Collection(util.checkResult,
                r => { Assert.Equal(("head", "ReadState", CheckType.Equal, "A5"), (r.Name, r.ProtocolName, r.CheckType, r.Value)); },
                r => { Assert.Equal(("err", "ReadState", CheckType.NotEqual, "FF"), (r.Name, r.ProtocolName, r.CheckType, r.Value)); });
            // Along with passing, the chain sets the global page to CompileConst.CurrentWindow
            // with window number "0".
            Assert.Equal(CompileConst.CurrentWindow, util.GolobalPageCon.GolobalPageSetValue.CurrentWinFrom);
            Assert.Equal("0", util.GolobalPageCon.GolobalPageSetValue.CurrentWinFromWinNO);
        }

        [Fact]
        public void CheckChainPassesAFailedResultOnAndRaisesTheCollectedMessages()
        {
            var messages = new System.Collections.Concurrent.ConcurrentBag<CompileResultMessage>();
            var first = new FailingChecker(messages);
            var shapes = new ShapesChecker(messages); // nothing selected on the canvas
            var second = new ResourceChecker(messages);
            // SetNext links first → shapes → second, so CompileCheck.Check starts at the failing
            // handler.
            first.SetNext(shapes);
            shapes.SetNext(second);
            var raised = new List<CompileResultMessage>();
            void OnResult(object s, CompileResultLog e) => raised.Add(e.Result);
            Hmi.Builder.Compile.Event.OutputLog.CompileResultEvent += OnResult;
            try
            {
                // FailingChecker returns false. The empty selection and the resource check add no
                // messages of their own, so "bad" is the only result raised.
                Assert.False(CompileCheck.Check(null, first));
            }
            finally
            {
                Hmi.Builder.Compile.Event.OutputLog.CompileResultEvent -= OnResult;
            }
            var m = Assert.Single(raised);
            Assert.Equal(ResultMessageType.Error, m.ResultMessageType);
            Assert.Equal("bad", m.MessageContext);
        }

        /// <summary>
        /// A handler that ignores lastresult, always adds one Error "bad" to the shared bag, and
        /// reports failure.
        /// </summary>
        private class FailingChecker : AbstractHandler
        {
            public FailingChecker(System.Collections.Concurrent.ConcurrentBag<CompileResultMessage> messages) : base(messages) { }

            public override bool Handle(bool lastresult)
            {
                AddSingleMessage(ResultMessageType.Error, "bad");
                return false;
            }
        }
    }
}
