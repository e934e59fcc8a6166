/*
 * Forwards trace output from System.Diagnostics listeners straight to the console, unchanged.
 */
using System;
using System.Diagnostics;
namespace melrorio
{
	public class xx_ConsoleTraceListener : TraceListener
	{
		public override void Write(string message) {
			Console.Write(message);
		}
		public override void WriteLine(string message) {
			Console.WriteLine(message);
		}
	}
}
