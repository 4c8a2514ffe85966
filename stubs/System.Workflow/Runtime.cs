// Stand-in for the WF 3 runtime, which Mono lacks: runs each workflow on the thread that starts it
// or raises its event, like WF 3's manual scheduler.
using System.Collections.Generic;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

namespace System.Workflow.Runtime
{
    public class WorkflowRuntime : IDisposable
    {
        private readonly Dictionary<Guid, WorkflowInstance> instances = new Dictionary<Guid, WorkflowInstance>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;
        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        /// <summary>
        /// Services other than an ExternalDataExchangeService are dropped in this stub, unlike WF
        /// 3, which keeps every added service for GetService.
        /// </summary>
        public void AddService(object service)
        {
            var exchange = service as ExternalDataExchangeService;
            if (exchange != null) exchange.Runtime = this;
        }

        public WorkflowInstance CreateWorkflow(Type workflowType)
        {
            return CreateWorkflow(workflowType, new Dictionary<string, object>());
        }

        // Sets the named public properties of the new workflow before it starts.
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            var workflow = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
                workflowType.GetProperty(argument.Key).SetValue(workflow, argument.Value, null);
            var instance = new WorkflowInstance(this, workflow);
            instances.Add(instance.InstanceId, instance);
            return instance;
        }

        internal void Deliver(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            WorkflowInstance instance;
            if (!instances.TryGetValue(e.InstanceId, out instance))
                throw new EventDeliveryFailedException(string.Format(
                    "Event \"{0}\" cannot be delivered: no running workflow has instance id \"{1}\".", eventName, e.InstanceId));
            instance.Deliver(interfaceType, eventName, e);
        }

        internal void Closed(WorkflowInstance instance, Exception exception)
        {
            instances.Remove(instance.InstanceId);
            if (exception == null) WorkflowCompleted?.Invoke(this, new WorkflowCompletedEventArgs());
            else WorkflowTerminated?.Invoke(this, new WorkflowTerminatedEventArgs(exception));
        }

        public void Dispose()
        {
            instances.Clear();
        }
    }

    public sealed class WorkflowInstance
    {
        private readonly WorkflowRuntime runtime;
        private readonly Activity workflow;

        internal WorkflowInstance(WorkflowRuntime runtime, Activity workflow)
        {
            this.runtime = runtime;
            this.workflow = workflow;
            InstanceId = Guid.NewGuid();
        }

        public Guid InstanceId { get; private set; }

        /// <summary>
        /// Starting the same instance again reruns the workflow in this stub, unlike WF 3, which
        /// throws InvalidOperationException.
        /// </summary>
        public void Start()
        {
            Run(workflow);
        }

        internal void Deliver(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            Run(((StateMachineWorkflowActivity)workflow).Handler(interfaceType, eventName, e));
        }

        // Runs the activity; the workflow closes when its code throws or it has no state left to wait in.
        private void Run(Activity activity)
        {
            try
            {
                activity.Execute();
            }
            catch (Exception exception)
            {
                runtime.Closed(this, exception);
                return;
            }
            var stateMachine = workflow as StateMachineWorkflowActivity;
            if (stateMachine == null || stateMachine.Completed) runtime.Closed(this, null);
        }
    }

    public class WorkflowCompletedEventArgs : EventArgs { }

    public class WorkflowTerminatedEventArgs : EventArgs
    {
        internal WorkflowTerminatedEventArgs(Exception exception) { Exception = exception; }

        public Exception Exception { get; private set; }
    }
}
