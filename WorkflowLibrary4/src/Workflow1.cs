/*
 * Runs a sequential workflow that shows one message box at its start and another at its end. The
 * constructor builds the tree: a sequence holding codeActivity1, then codeActivity2, so their
 * handlers run in that order.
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

namespace WorkflowLibrary4
{
    public sealed class Workflow1 : SequentialWorkflowActivity
    {
        private CodeActivity codeActivity1;
        private CodeActivity codeActivity2;
        private SequenceActivity sequenceActivity1;

        /// <summary>
        /// Children can only be added while CanModifyActivities is true, so this method sets it
        /// before building the tree and clears it afterwards to lock the tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.codeActivity1 = new CodeActivity();
            this.codeActivity2 = new CodeActivity();
            this.sequenceActivity1 = new SequenceActivity();
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // codeActivity2
            // 
            this.codeActivity2.Name = "codeActivity2";
            this.codeActivity2.ExecuteCode += new EventHandler(this.codeActivity2_ExecuteCode);
            // 
            // sequenceActivity1
            // 
            this.sequenceActivity1.Activities.Add(this.codeActivity1);
            this.sequenceActivity1.Name = "sequenceActivity1";
            // 
            // Workflow1
            // 
            this.Activities.Add(this.sequenceActivity1);
            this.Activities.Add(this.codeActivity2);
            this.Name = "Workflow1";
            this.CanModifyActivities = false;
        }

        public Workflow1()
        {
            InitializeComponent();
        }

        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
            MessageBox.Show("工作流启动");
        }

        private void codeActivity2_ExecuteCode(object sender, EventArgs e)
        {
            MessageBox.Show("工作流结束");
        }
    }
}
