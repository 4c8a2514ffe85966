/*
 * Code side of a three-state workflow: the constructor builds the activity tree, and each handler
 * shows a message box when its external event arrives, just before the following state change.
 */
namespace WorkflowLibrary7
{
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Windows.Forms;
    
    public sealed partial class Workflow1 : StateMachineWorkflowActivity
    {
        public Workflow1()
        {
            // Wires these handlers to the event activities and sets the initial and completed
            // states.
            InitializeComponent();
        }

		private void PCInvoked(object sender, ExternalDataEventArgs e)
        {
            MessageBox.Show("党委会审批结束");
        }

		private void AdmittedIntoPartyInvoked(object sender, ExternalDataEventArgs e)
        {
            MessageBox.Show("员工提交入党申请书");
        }
    }
}
