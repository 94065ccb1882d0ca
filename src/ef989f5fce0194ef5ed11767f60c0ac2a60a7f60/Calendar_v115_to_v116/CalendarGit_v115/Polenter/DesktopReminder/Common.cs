/*
 * Defines one method that receives a DateTime to pass on to a listener.
 */
using System;

namespace Polenter.DesktopReminder.Common
{
	public interface ITimeBroadcast
	{
		void BroadcastTime(DateTime dateTime);
	}
}
