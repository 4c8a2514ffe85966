namespace WorkflowLibrary7
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.Activities;

    public sealed partial class Workflow1
    {
        private SetStateActivity setStateActivity2;
        private SetStateActivity setStateActivity1;
        private EventDrivenActivity PCApprovedEvent;
        private EventDrivenActivity AdmittedIntoPartyEvent;
        private StateActivity 结束;
        private StateActivity 党委会审批;
        private HandleExternalEventActivity SubmitApplicationHandle;
        private HandleExternalEventActivity PCApprovedHandle;
        private StateActivity 提交入党申请书;

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.setStateActivity2 = new SetStateActivity();
            this.PCApprovedHandle = new HandleExternalEventActivity();
            this.setStateActivity1 = new SetStateActivity();
            this.SubmitApplicationHandle = new HandleExternalEventActivity();
            this.PCApprovedEvent = new EventDrivenActivity();
            this.AdmittedIntoPartyEvent = new EventDrivenActivity();
            this.结束 = new StateActivity();
            this.党委会审批 = new StateActivity();
            this.提交入党申请书 = new StateActivity();
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "结束";
            // 
            // PCApprovedHandle
            // 
            this.PCApprovedHandle.EventName = "PCApproved";
            this.PCApprovedHandle.InterfaceType = typeof(IClass);
            this.PCApprovedHandle.Name = "PCApprovedHandle";
            this.PCApprovedHandle.Invoked += new EventHandler<ExternalDataEventArgs>(this.PCInvoked);
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "党委会审批";
            // 
            // SubmitApplicationHandle
            // 
            this.SubmitApplicationHandle.EventName = "AdmittedIntoParty";
            this.SubmitApplicationHandle.InterfaceType = typeof(IClass);
            this.SubmitApplicationHandle.Name = "SubmitApplicationHandle";
            this.SubmitApplicationHandle.Invoked += new EventHandler<ExternalDataEventArgs>(this.AdmittedIntoPartyInvoked);
            // 
            // PCApprovedEvent
            // 
            this.PCApprovedEvent.Activities.Add(this.PCApprovedHandle);
            this.PCApprovedEvent.Activities.Add(this.setStateActivity2);
            this.PCApprovedEvent.Name = "PCApprovedEvent";
            // 
            // AdmittedIntoPartyEvent
            // 
            this.AdmittedIntoPartyEvent.Activities.Add(this.SubmitApplicationHandle);
            this.AdmittedIntoPartyEvent.Activities.Add(this.setStateActivity1);
            this.AdmittedIntoPartyEvent.Name = "AdmittedIntoPartyEvent";
            // 
            // 结束
            // 
            this.结束.Name = "结束";
            // 
            // 党委会审批
            // 
            this.党委会审批.Activities.Add(this.PCApprovedEvent);
            this.党委会审批.Name = "党委会审批";
            // 
            // 提交入党申请书
            // 
            this.提交入党申请书.Activities.Add(this.AdmittedIntoPartyEvent);
            this.提交入党申请书.Name = "提交入党申请书";
            // 
            // Workflow1
            // 
            this.Activities.Add(this.提交入党申请书);
            this.Activities.Add(this.党委会审批);
            this.Activities.Add(this.结束);
            this.CompletedStateName = "结束";
            this.DynamicUpdateCondition = null;
            this.InitialStateName = "提交入党申请书";
            this.Name = "Workflow1";
            this.CanModifyActivities = false;
        }
    }
}
