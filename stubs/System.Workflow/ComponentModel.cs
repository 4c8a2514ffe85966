// Stand-in for the WF 3 runtime, which Mono lacks: activities run in order on the calling thread.
using System.Collections.ObjectModel;

namespace System.Workflow.ComponentModel
{
    public class Activity
    {
        public string Name { get; set; }
        public CompositeActivity Parent { get; internal set; }

        internal Activity Root { get { return Parent == null ? this : Parent.Root; } }

        internal virtual void Execute() { }
    }

    public class CompositeActivity : Activity
    {
        public CompositeActivity() { Activities = new ActivityCollection(this); }

        public Collection<Activity> Activities { get; private set; }
        protected bool CanModifyActivities { get; set; }

        internal override void Execute()
        {
            foreach (Activity child in Activities) child.Execute();
        }

        private sealed class ActivityCollection : Collection<Activity>
        {
            private readonly CompositeActivity owner;
            public ActivityCollection(CompositeActivity owner) { this.owner = owner; }

            /// <summary>
            /// Adding an activity ignores CanModifyActivities in this stub, unlike WF 3, which
            /// throws InvalidOperationException unless it is true.
            /// </summary>
            protected override void InsertItem(int index, Activity item)
            {
                item.Parent = owner;
                base.InsertItem(index, item);
            }
        }
    }

    public abstract class ActivityCondition
    {
        internal abstract bool Evaluate(Activity activity);
    }
}

// The libraries import these namespaces and use nothing from them.
namespace System.Workflow.ComponentModel.Compiler { internal static class Placeholder { } }
namespace System.Workflow.ComponentModel.Serialization { internal static class Placeholder { } }
namespace System.Workflow.ComponentModel.Design { internal static class Placeholder { } }
