using melrorio.Xml;

namespace albelix.Xml
{
	/// <summary>
	/// An unit less number.
	/// </summary>
	[xx_ElementName( "number" )]
	public class NumberMeasure : Measure {

	}

	/// <summary>
	/// The weight for a single element.
	/// </summary>
	[xx_ElementName( "unitweight" )]
	public class UnitWeigthMeasure : Measure {

	}

	/// <summary>
	/// The weight for all elements.
	/// </summary>
	[xx_ElementName( "totalweight" )]
	public class TotalWeightMeasure : Measure {

	}

	/// <summary>
	/// The quantity.
	/// </summary>
	[xx_ElementName( "quantity" )]
	public class QuantityMeasure : Measure {

	}

	/// <summary>
	/// The length.
	/// </summary>
	[xx_ElementName( "length" )]
	public class LengthMeasure : Measure {

	}

	/// <summary>
	/// The width.
	/// </summary>
	[xx_ElementName( "width" )]
	public class WidthMeasure : Measure {

	}


	/// <summary>
	/// The height.
	/// </summary>
	[xx_ElementName( "height" )]
	public class HeigthMeasure : Measure {

	}

	/// <summary>
	/// The diameter.
	/// </summary>
	[xx_ElementName( "diameter" )]
	public class DiameterMeasure : Measure {

	}
}
