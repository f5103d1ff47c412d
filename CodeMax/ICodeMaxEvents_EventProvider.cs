namespace CodeMax
{
	using System;
	using System.Runtime.InteropServices.ComTypes;
	
	
	/// <summary>
	/// Connects event sinks to an editor through the editor's connection point for ICodeMaxEvents.
	/// The caller assigns the handler fields of the sink that Advise hands back.
	/// </summary>
	public sealed class ICodeMaxEvents_EventProvider
	{
		
		private readonly IConnectionPoint m_ConnectionPoint;
		
		public ICodeMaxEvents_EventProvider(object editor)
		{
			Guid iid = typeof(ICodeMaxEvents).GUID;
			((IConnectionPointContainer)editor).FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
		}
		
		public ICodeMaxEvents_SinkHelper Advise()
		{
			ICodeMaxEvents_SinkHelper sink = new ICodeMaxEvents_SinkHelper();
			this.m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
			return sink;
		}
		
		public void Unadvise(ICodeMaxEvents_SinkHelper sink)
		{
			this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
			sink.m_dwCookie = 0;
		}
	}
}
