// Stand-in for the WF 3 runtime, which Mono lacks: the activities that the workflow libraries use.
using System.Linq;
using System.Workflow.ComponentModel;

namespace System.Workflow.Activities
{
    public class SequenceActivity : CompositeActivity { }

    public class SequentialWorkflowActivity : SequenceActivity { }

    public class CodeActivity : Activity
    {
        public event EventHandler ExecuteCode;

        internal override void Execute()
        {
            ExecuteCode?.Invoke(this, EventArgs.Empty);
        }
    }

    public class IfElseBranchActivity : SequenceActivity
    {
        public ActivityCondition Condition { get; set; }
    }

    public class IfElseActivity : CompositeActivity
    {
        internal override void Execute()
        {
            Activities.Cast<IfElseBranchActivity>()
                .FirstOrDefault(b => b.Condition == null || b.Condition.Evaluate(b))?.Execute();
        }
    }

    public class StateActivity : CompositeActivity { }

    public class EventDrivenActivity : SequenceActivity { }

    public class StateMachineWorkflowActivity : StateActivity
    {
        public string InitialStateName { get; set; }
        public string CompletedStateName { get; set; }
        public ActivityCondition DynamicUpdateCondition { get; set; }

        internal string CurrentStateName { get; set; }
        internal bool Completed { get { return CurrentStateName == CompletedStateName; } }

        internal override void Execute()
        {
            CurrentStateName = InitialStateName;
        }

        // The handler of the current state that waits for this event, its HandleExternalEventActivity given
        // the event's args; EventDeliveryFailedException if none.
        internal EventDrivenActivity Handler(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            // Only states that are direct children of the workflow are searched in this stub,
            // unlike WF 3, which also lets states be nested inside other states.
            var state = (StateActivity)Activities.First(s => s.Name == CurrentStateName);
            foreach (EventDrivenActivity handler in state.Activities.OfType<EventDrivenActivity>())
            {
                var handle = handler.Activities[0] as HandleExternalEventActivity;
                if (handle != null && handle.InterfaceType == interfaceType && handle.EventName == eventName)
                {
                    handle.Args = e;
                    return handler;
                }
            }
            throw new EventDeliveryFailedException(string.Format(
                "Event \"{0}\" on interface type \"{1}\" for instance id \"{2}\" cannot be delivered: state \"{3}\" does not wait for it.",
                eventName, interfaceType, e.InstanceId, CurrentStateName));
        }
    }

    public class SetStateActivity : Activity
    {
        public string TargetStateName { get; set; }

        /// <summary>
        /// The state changes as soon as this runs in this stub; in WF 3 the transition takes place
        /// only when the enclosing EventDrivenActivity finishes.
        /// </summary>
        internal override void Execute()
        {
            ((StateMachineWorkflowActivity)Root).CurrentStateName = TargetStateName;
        }
    }

    public class HandleExternalEventActivity : Activity
    {
        public Type InterfaceType { get; set; }
        public string EventName { get; set; }
        public event EventHandler<ExternalDataEventArgs> Invoked;

        internal ExternalDataEventArgs Args { get; set; }

        internal override void Execute()
        {
            Invoked?.Invoke(this, Args);
        }
    }

    public class ExternalDataEventArgs : EventArgs
    {
        public ExternalDataEventArgs(Guid instanceId) { InstanceId = instanceId; }

        public Guid InstanceId { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute { }

    public class EventDeliveryFailedException : Exception
    {
        public EventDeliveryFailedException(string message) : base(message) { }
    }

    public class ExternalDataExchangeService
    {
        internal Runtime.WorkflowRuntime Runtime { get; set; }

        // Hands each event of the service's [ExternalDataExchange] interfaces to the instance it names.
        public void AddService(object service)
        {
            foreach (Type contract in service.GetType().GetInterfaces()
                .Where(i => i.IsDefined(typeof(ExternalDataExchangeAttribute), false)))
            {
                foreach (Reflection.EventInfo ev in contract.GetEvents())
                {
                    string eventName = ev.Name;
                    ev.AddEventHandler(service, new EventHandler<ExternalDataEventArgs>(
                        (sender, e) => Runtime.Deliver(contract, eventName, e)));
                }
            }
        }
    }
}
