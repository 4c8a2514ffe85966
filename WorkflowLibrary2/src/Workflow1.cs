/*
 * A sequential workflow that runs two code activities in order, each showing a modal message box,
 * so Code1's message appears before Code2's.
 */
using System;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Windows.Forms;
namespace WorkflowLibrary2
{
	public sealed partial class Workflow1 : SequentialWorkflowActivity
	{
		public Workflow1()
		{
			// The run order comes from the order of the Add calls in the designer file.
			InitializeComponent();
		}

		private void Code1(object sender,EventArgs e)
		{
			MessageBox.Show("Code1执行");
		}

		private void Code2(object sender,EventArgs e)
		{
			MessageBox.Show("Code2执行");
		}
	}
}
