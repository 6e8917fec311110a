/*
 * Callback signatures: one passes a queue of strings with a length, the other passes a finished
 * UStripResult.
 */
using System.Collections.Generic;

namespace DataTypes
{
	public delegate void delDataReady(Queue<string> DataQueue, int len);
	public delegate void delUxResultReady(UStripResult result);
}
