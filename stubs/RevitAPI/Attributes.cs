// Stand-in for Revit: the attributes an external command or application carries (Autodesk.Revit.Attributes).
using System;

namespace Autodesk.Revit.Attributes
{
	public enum TransactionMode { Automatic, Manual, ReadOnly }
	public enum RegenerationOption { Automatic, Manual }
	public enum JournalingMode { UsingCommandData, NoCommandData }

	[AttributeUsage(AttributeTargets.Class)]
	public class TransactionAttribute : Attribute
	{
		public TransactionAttribute(TransactionMode mode) { Mode = mode; }
		public TransactionMode Mode { get; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RegenerationAttribute : Attribute
	{
		public RegenerationAttribute(RegenerationOption option) { Option = option; }
		public RegenerationOption Option { get; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class JournalingAttribute : Attribute
	{
		public JournalingAttribute(JournalingMode mode) { Mode = mode; }
		public JournalingMode Mode { get; }
	}
}
