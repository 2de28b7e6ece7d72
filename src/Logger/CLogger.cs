/*
 * Log messages are stamped with the current time and written to the Windows event log under the
 * "Clinic" source. They are then passed to any OnAddLogMessage subscribers, and ToString renders a
 * message as one display line.
 */
using System;
using System.Diagnostics;
namespace NorbeZa.Clinic.Logger
{
	class CLogMessage
	{
		public string cMessage;
		public string cSource;
		public EventLogEntryType Type;
		public DateTime dtDateTime;

		public override string ToString()
		{
			string result = "";
			// FailureAudit and any other unmatched type get no prefix letter. For example, an
			// Error from source S reads "e <short date> <long time> S: text".
			switch(Type)
			{
				case EventLogEntryType.Error:
					result += "e ";
					break;
				case EventLogEntryType.Information:
					result += "i ";
					break;
				case EventLogEntryType.Warning:
					result += "w ";
					break;
				case EventLogEntryType.SuccessAudit:
					result += "a ";
					break;
			}
			result += dtDateTime.ToShortDateString() + " " + dtDateTime.ToLongTimeString() + " ";
			result += cSource + ": " + cMessage;
			return result;
		}
	}

	class CLogger
	{
		public delegate void AddLogMessage(CLogMessage _Message);
		public event AddLogMessage OnAddLogMessage;

		private EventLog m_EventLog;

		public CLogger()
		{
			m_EventLog = new EventLog("NorbeZaLog");
		}
		public void AddMessage(CLogMessage _Message)
		{
			_Message.dtDateTime = DateTime.Now;
			// Audit messages are dropped entirely, neither written nor raised, when this user
			// option is 0.
			if(_Message.Type == System.Diagnostics.EventLogEntryType.SuccessAudit &&
				ProgramStart.ClinicApp.Options.GeneralUserOptions.nShowAuditEvents == 0)
				return;
			
			try
			{
				EventLog.WriteEntry("Clinic", _Message.cSource + ": " + _Message.cMessage, _Message.Type);
			}
			catch(Exception e)
			{
				// If the write fails, the exception is saved to file and subscribers first receive
				// this separate error message. After that they still receive the original message.
				CLogMessage mes = new CLogMessage();
				mes.cMessage = "Журнал событий переполнен";
				mes.dtDateTime = DateTime.Now;
				mes.Type = EventLogEntryType.Error;
				mes.cSource = "Clinic";
				ProgramStart.ClinicApp.SaveExceptionToFile(e, "CLogger");
				if(OnAddLogMessage != null)
				{
					OnAddLogMessage(mes);
				}
			}
			if(OnAddLogMessage != null)
				OnAddLogMessage(_Message);
		}
	}
}
