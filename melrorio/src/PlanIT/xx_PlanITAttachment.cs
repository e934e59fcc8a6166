using System;

namespace melrorio.PlanIT
{
	public class xx_PlanITAttachment
	{
		public String FileName { get; set; }
		public String FileContents { get; set; }
	}
}
