// Example host: runs one of the four workflow libraries on a WorkflowRuntime.
// Arguments: the library number (2, 4, 5 or 7); for 5, the Condition value; for 7, the IClass events to raise in order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Workflow.Activities;
using System.Workflow.Runtime;

namespace Example
{
    // The host's side of WorkflowLibrary7's IClass: raises its events for a workflow instance.
    public class PartyService : WorkflowLibrary7.IClass
    {
        public event EventHandler<ExternalDataEventArgs> AdmittedIntoParty;
        public event EventHandler<ExternalDataEventArgs> SponsorCommit;
        public event EventHandler<ExternalDataEventArgs> PCApproved;

        /// <summary>
        /// Raises the named event with a null sender and args holding only the instance id. An
        /// event with no subscriber is skipped, and a name other than the three throws
        /// ArgumentException. Whatever the subscribed handlers throw, such as
        /// EventDeliveryFailedException for a refused event, comes back out of this call.
        /// </summary>
        public void Raise(string eventName, Guid instanceId)
        {
            var e = new ExternalDataEventArgs(instanceId);
            switch (eventName)
            {
                case "AdmittedIntoParty": AdmittedIntoParty?.Invoke(null, e); break;
                case "SponsorCommit": SponsorCommit?.Invoke(null, e); break;
                case "PCApproved": PCApproved?.Invoke(null, e); break;
                default: throw new ArgumentException("IClass has no event " + eventName);
            }
        }
    }

    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            using (WorkflowRuntime workflowRuntime = new WorkflowRuntime())
            {
                var dataExchange = new ExternalDataExchangeService();
                workflowRuntime.AddService(dataExchange);
                var party = new PartyService();
                // Registering the party with the exchange is what routes each raised event to the
                // workflow whose id it carries.
                dataExchange.AddService(party);

                AutoResetEvent waitHandle = new AutoResetEvent(false);
                workflowRuntime.WorkflowCompleted += delegate { Console.WriteLine("Workflow completed."); waitHandle.Set(); };
                workflowRuntime.WorkflowTerminated += delegate(object sender, WorkflowTerminatedEventArgs e)
                {
                    Console.WriteLine("Workflow terminated: " + e.Exception.Message);
                    waitHandle.Set();
                };

                var parameters = new Dictionary<string, object>();
                // Only library 5 takes an argument: "5 1" sets its Condition property to 1, and a
                // second argument that is not an integer makes int.Parse throw.
                if (args[0] == "5" && args.Length > 1) parameters["Condition"] = int.Parse(args[1]);
                // "4" loads WorkflowLibrary4.Workflow1 from the WorkflowLibrary4 assembly; with
                // throwOnError true, an unknown number throws instead of giving null.
                Type type = Type.GetType("WorkflowLibrary" + args[0] + ".Workflow1, WorkflowLibrary" + args[0], true);
                WorkflowInstance instance = workflowRuntime.CreateWorkflow(type, parameters);
                instance.Start();

                if (args[0] == "7")
                {
                    // Events are raised in command-line order. A refused one is printed and the
                    // rest are still raised, but the ArgumentException for an unknown name ends
                    // the host.
                    foreach (string eventName in args.Skip(1))
                    {
                        try { party.Raise(eventName, instance.InstanceId); }
                        catch (EventDeliveryFailedException e) { Console.WriteLine("Refused: " + e.Message); }
                    }
                }
                // WaitOne(0) does not block; it only tells whether completion or termination was
                // already signalled. Here that is settled by the time Start and the raised events
                // return, because the runtime runs the workflow on this thread.
                if (!waitHandle.WaitOne(0)) Console.WriteLine("Workflow is waiting for an event; the host ends.");
            }
        }
    }
}
