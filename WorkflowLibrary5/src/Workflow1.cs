/*
 * Defines a sequential workflow whose one if-else activity runs Code1 when the first branch's
 * named rule condition holds, and Code2 otherwise. Each handler only shows a message box.
 */
namespace WorkflowLibrary5
{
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

    public sealed partial class Workflow1 : SequentialWorkflowActivity {
        public Workflow1()
        {
            // Builds the activity tree and attaches Code1 and Code2 to its code activities.
            InitializeComponent();
        }

        public int Condition
        {
            get { return condition; }
            set { condition = value; }
        }
        int condition = 0;

        private void Code1(object sender, EventArgs e) {
            MessageBox.Show("If分支被执行");
        }

        private void Code2(object sender, EventArgs e) {
            MessageBox.Show("Else分支被执行");
        }
    }
}
