/*
 * Runs each workflow library on a new WorkflowRuntime per test, with the example's PartyService
 * registered through an ExternalDataExchangeService, so that library 7's events take the same path
 * as in the example host. Each test collects the texts of the message boxes shown while its steps
 * run, in order, and then checks how many workflows completed. A terminated workflow rethrows its
 * exception out of the Start or Raise call that ran it, so the test fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using Xunit;

// One class, so that no two tests show boxes at once.
public class WorkflowTests
{
    private readonly WorkflowRuntime runtime = new WorkflowRuntime();
    private readonly Example.PartyService party = new Example.PartyService();
    /// <summary>
    /// Counts WorkflowCompleted events. It starts at zero in each test, because xUnit makes a new
    /// instance of the class for every test.
    /// </summary>
    private int completed;

    public WorkflowTests()
    {
        var exchange = new ExternalDataExchangeService();
        runtime.AddService(exchange);
        exchange.AddService(party);
        runtime.WorkflowCompleted += delegate { completed++; };
        runtime.WorkflowTerminated += (sender, e) => throw e.Exception;
    }

    // Runs the steps on this thread while another thread reads and closes each message box, in order.
    private static List<string> Boxes(Action steps)
    {
        var shown = new List<string>();
        // A box can still be listed in OpenForms on the next poll after its Close was requested;
        // this set keeps it from being recorded twice.
        var closed = new HashSet<Form>();
        bool done = false;
        var closer = new Thread(() =>
        {
            while (!Volatile.Read(ref done))
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Only a created, visible box is read, since Invoke needs the form's handle.
                    if (box.GetType().Name != "MessageBoxForm" || !box.IsHandleCreated || !box.Visible || !closed.Add(box)) continue;
                    shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    // Close runs on the thread that owns the form, through Invoke.
                    box.Invoke(new Action(box.Close));
                }
                Thread.Sleep(50);
            }
        });
        closer.Start();
        // done is set in finally, so the closer stops even when steps throws. Join makes sure the
        // closer has stopped adding to shown before the list is returned.
        try { steps(); }
        finally { Volatile.Write(ref done, true); closer.Join(); }
        return shown;
    }

    [Fact]
    public void Library2ShowsCode1ThenCode2AndCompletes()
    {
        Assert.Equal(new[] { "Code1执行", "Code2执行" }, Boxes(() => runtime.CreateWorkflow(typeof(WorkflowLibrary2.Workflow1)).Start()));
        Assert.Equal(1, completed);
    }

    [Fact]
    public void Library4ShowsStartThenEndAndCompletes()
    {
        Assert.Equal(new[] { "工作流启动", "工作流结束" }, Boxes(() => runtime.CreateWorkflow(typeof(WorkflowLibrary4.Workflow1)).Start()));
        Assert.Equal(1, completed);
    }

    [Theory]
    [InlineData(1, "If分支被执行")]
    [InlineData(0, "Else分支被执行")]
    public void Library5RunsTheBranchThatRule条件1Picks(int condition, string box)
    {
        var parameters = new Dictionary<string, object> { { "Condition", condition } };
        // Condition is set on the workflow before it starts: 1 expects only the If box, and 0 only
        // the Else box.
        Assert.Equal(new[] { box }, Boxes(() => runtime.CreateWorkflow(typeof(WorkflowLibrary5.Workflow1), parameters).Start()));
        Assert.Equal(1, completed);
    }

    [Fact]
    public void Library7MovesOnItsEventsAndCompletes()
    {
        WorkflowInstance instance = runtime.CreateWorkflow(typeof(WorkflowLibrary7.Workflow1));
        Assert.Equal(new[] { "员工提交入党申请书", "党委会审批结束" }, Boxes(() =>
        {
            instance.Start();
            party.Raise("AdmittedIntoParty", instance.InstanceId);
            // The first event leaves the workflow waiting, so nothing has completed before
            // PCApproved.
            Assert.Equal(0, completed);
            party.Raise("PCApproved", instance.InstanceId);
        }));
        Assert.Equal(1, completed);
        // A completed instance is dropped from the runtime, so another event for it is refused.
        Assert.Throws<EventDeliveryFailedException>(() => party.Raise("PCApproved", instance.InstanceId));
    }

    [Fact]
    public void Library7RefusesAnEventItsStateDoesNotWaitForAndStaysInIt()
    {
        WorkflowInstance instance = runtime.CreateWorkflow(typeof(WorkflowLibrary7.Workflow1));
        Assert.Equal(new[] { "员工提交入党申请书" }, Boxes(() =>
        {
            instance.Start();
            // The refused event leaves the workflow in its first state, where AdmittedIntoParty is
            // still accepted. No second box appears and nothing completes.
            Assert.Throws<EventDeliveryFailedException>(() => party.Raise("PCApproved", instance.InstanceId));
            party.Raise("AdmittedIntoParty", instance.InstanceId);
        }));
        Assert.Equal(0, completed);
    }
}
