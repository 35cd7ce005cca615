/*
 * Relays the engine's training callbacks to the training dialog: messages, warnings, errors and
 * progress percentages go to the matching dialog method, and current-operation reports are shown
 * as ordinary messages.
 */
using FCEngine;

namespace Sample
{
    public class ProcessCallback : ITrainingCallback
    {
        TrainingProcessDialog dialog;
        public ProcessCallback(TrainingProcessDialog _dialog)
        {
            dialog = _dialog;
        }

        public void OnMessage(string MessageText) {
		    dialog.TraceMessage(MessageText);
	    }

	    public void OnWarning(string WarningText) {
		    dialog.TraceWarning(WarningText);
	    }

	    public void OnError(string ErrorText) {
		    dialog.TraceError(ErrorText);
	    }

        public void OnReportProgress(int Percentage) {
		    dialog.SetProgress(Percentage);         
	    }

	    public void OnReportCurrentOperation(string OperationDescription) {
		    OnMessage(OperationDescription);
	    }
    }
}
