/*
 * Declares the events a host service raises to drive the state machine workflow; handler
 * activities bind to them by event name.
 */
using System;

namespace WorkflowLibrary7
{
    [System.Workflow.Activities.ExternalDataExchange]
    public interface IClass
    {
        event EventHandler<System.Workflow.Activities.ExternalDataEventArgs> AdmittedIntoParty;
        event EventHandler<System.Workflow.Activities.ExternalDataEventArgs> SponsorCommit;
        event EventHandler<System.Workflow.Activities.ExternalDataEventArgs> PCApproved;
    }
}
