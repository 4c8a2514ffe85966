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
	partial class Workflow1
	{
        #region 设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			this.codeActivity2 = new System.Workflow.Activities.CodeActivity();
			this.codeActivity1 = new System.Workflow.Activities.CodeActivity();
			// 
			// codeActivity2
			// 
			this.codeActivity2.Name = "codeActivity2";
			this.codeActivity2.ExecuteCode += new System.EventHandler(this.Code2);
			// 
			// codeActivity1
			// 
			this.codeActivity1.Name = "codeActivity1";
			this.codeActivity1.ExecuteCode += new System.EventHandler(this.Code1);
			// 
			// Workflow1
			// 
			this.Activities.Add(this.codeActivity1);
			this.Activities.Add(this.codeActivity2);
			this.Name = "Workflow1";
			this.CanModifyActivities = false;

		}

		#endregion

		private System.Workflow.Activities.CodeActivity codeActivity2;
		private System.Workflow.Activities.CodeActivity codeActivity1;
	}
}
