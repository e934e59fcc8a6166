#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace melrorio.Dimensioning
{
	public class xx_DimensionGenerator
	{
		private xx_GeExtents m_dimensionBoundingBox;

		private xx_GeExtents m_projectionBoundingBox;

		private xx_GePoint3d m_centerPt;

		private xx_DimensionGeneratorOptions m_options;

		/// <summary>
		/// Constructor of the dimension generator.
		/// </summary>
		/// <param name="boundingBox">The boundingbox to calculate the projection positions from.</param>
		public xx_DimensionGenerator(xx_GeExtents boundingBox)
			: this(boundingBox, boundingBox)
		{
		}

		/// <summary>
		/// Constructor of the dimension generator.
		/// </summary>
		/// <param name="boundingBox">The boundingbox to calculate the dimensions from.</param>
		/// <param name="projectionBoundingBoxOffset">The offset where the dimensions will be placed from the dimensions boundingbox.</param>
		public xx_DimensionGenerator(xx_GeExtents boundingBox, double projectionBoundingBoxOffset)
			: this(boundingBox)
		{
            if (Math.Abs(projectionBoundingBoxOffset) > double.Epsilon)
			{
				m_projectionBoundingBox = boundingBox.ToGeRectangle().GetOffsetRectangle(projectionBoundingBoxOffset).GetGeExtents();

				if (m_projectionBoundingBox == null)
				{
					m_projectionBoundingBox = boundingBox;
				}
			}
		}

		/// <summary>
		/// Constructor of the dimension generator.
		/// </summary>
		/// <param name="dimensionBoundingBox">The boundingbox to calculate the dimensions from.</param>
		/// <param name="projectionBoundingBox">The boundingbox to calculate the projection positions from.</param>
		public xx_DimensionGenerator(xx_GeExtents dimensionBoundingBox, xx_GeExtents projectionBoundingBox)
		{
			if (dimensionBoundingBox == null)
			{
				throw new ArgumentNullException("dimensionBoundingBox cannot be null");
			}

			if (projectionBoundingBox == null)
			{
				throw new ArgumentNullException("projectionBoundingBox cannot be null");
			}

			m_options = new xx_DimensionGeneratorOptions();

			m_dimensionBoundingBox = dimensionBoundingBox;
			m_projectionBoundingBox = projectionBoundingBox;

			m_centerPt = m_projectionBoundingBox.ToGeRectangle().GetCenter();
		}

		/// <summary>
		/// Gets the dimension boundingbox from which the dimensions will be calculated.
		/// </summary>
		public xx_GeExtents DimensionBoundingBox
		{
			get { return m_dimensionBoundingBox; }
		}

		/// <summary>
		/// Gets the boundingbox from which the projection positions will be calculated.
		/// </summary>
		public xx_GeExtents ProjectionBoundingBox
		{
			get { return m_projectionBoundingBox; }
		}

		/// <summary>
		/// Gets or sets the dimension generator options.
		/// </summary>
		public xx_DimensionGeneratorOptions Options
		{
			get { return m_options; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("Options cannot be null");
				}

				m_options = value;
			}
		}

		/// <summary>
		/// The method to generate a projection parallel on X axis of the two given points: startPt and nextPt.
		/// </summary>
		/// <param name="startPt">The startpoint of the dimensions line.</param>
		/// <param name="nextPt">The next point of the dimensions line.</param>
		/// <returns>The projectected dimension parallel on X axis.</returns>
		public xx_GeLinearDimension ProjectOnX(xx_GePoint3d startPt, xx_GePoint3d nextPt)
		{
			return this.ProjectOnX(startPt, nextPt, xx_ProjectionOnXDirection.Auto);
		}

		/// <summary>
		/// The method to generate a projection parallel on X axis of the two given points: startPt and nextPt.
		/// </summary>
		/// <param name="startPt">The startpoint of the dimensions line.</param>
		/// <param name="nextPt">The next point of the dimensions line.</param>
		/// <param name="projectDir">The direction to project to.</param>
		/// <returns>The projectected dimension parallel on X axis.</returns>
		public xx_GeLinearDimension ProjectOnX(xx_GePoint3d startPt, xx_GePoint3d nextPt, xx_ProjectionOnXDirection projectDir)
		{
			xx_GeLinearDimension projectedLine = null;
			
			xx_GeVector3d projectDirection = xx_GeVector3d.kYAxis;
			xx_GeVector3d dimensionLineDir = xx_GeVector3d.kXAxis;

			double pickedHeight = m_projectionBoundingBox.MinPt.Y;

			if (projectDir == xx_ProjectionOnXDirection.Auto)
			{
				xx_GeVector3d vecDimensionLine = new xx_GeVector3d(startPt, nextPt);

				if (Options.Linear.IsSplay(vecDimensionLine))
				{
					if (startPt.Y - m_centerPt.Y < m_options.Linear.DirectionEpsilon && nextPt.Y - m_centerPt.Y < m_options.Linear.DirectionEpsilon)
					{
						projectDir = xx_ProjectionOnXDirection.Bottom;
					}
					else if (startPt.Y - m_centerPt.Y >= m_options.Linear.DirectionEpsilon && nextPt.Y - m_centerPt.Y >= m_options.Linear.DirectionEpsilon)
					{
						projectDir = xx_ProjectionOnXDirection.Top;
					}
					else
					{
						xx_GeInterval angle1Interval = new xx_GeInterval(false, 0.0, Math.PI / 2.0, false);
						xx_GeInterval angle2Interval = new xx_GeInterval(false, Math.PI / 2.0, Math.PI, false);
						xx_GeInterval angle3Interval = new xx_GeInterval(false, Math.PI, Math.PI / 2.0 * 3.0, false);
						xx_GeInterval angle4Interval = new xx_GeInterval(false, Math.PI / 2.0 * 3.0, Math.PI * 2.0, false);

						double dimensionLineAngle = vecDimensionLine.AngleTo(xx_GeVector3d.kXAxis, xx_GeVector3d.kZAxis.Negate());

						if (angle1Interval.InInterval(dimensionLineAngle, double.Epsilon))
						{
							projectDir = xx_ProjectionOnXDirection.Bottom;
						}
						else if (angle2Interval.InInterval(dimensionLineAngle, double.Epsilon))
						{
							projectDir = xx_ProjectionOnXDirection.Top;
						}
						else if (angle3Interval.InInterval(dimensionLineAngle, double.Epsilon))
						{
							projectDir = xx_ProjectionOnXDirection.Top;
						}
						else if (angle4Interval.InInterval(dimensionLineAngle, double.Epsilon))
						{
							projectDir = xx_ProjectionOnXDirection.Bottom;
						}
					}
				}
				else
				{
					if (nextPt.Y - m_centerPt.Y < m_options.Linear.DirectionEpsilon)
					{
						projectDir = xx_ProjectionOnXDirection.Bottom;
					}
					else
					{
						projectDir = xx_ProjectionOnXDirection.Top;
					}
				}
			}

			if (projectDir == xx_ProjectionOnXDirection.Bottom)
			{
                projectDirection.Negate();
			}
			else
			{
				pickedHeight = m_projectionBoundingBox.MinPt.Y + (m_projectionBoundingBox.MaxPt.Y - m_projectionBoundingBox.MinPt.Y);
			}

			double startNextpointRelSize = startPt.asVector().DotProduct(dimensionLineDir);
			double nextNextpointRelSize = nextPt.asVector().DotProduct(dimensionLineDir);

			if (this.Options.Linear.IsValidLength(startNextpointRelSize - nextNextpointRelSize))
			{
				if (IsLocalDimensioningRequired(xx_DimensionGeneratorSegments.Horizonal, startPt)
					&& IsLocalDimensioningRequired(xx_DimensionGeneratorSegments.Horizonal, nextPt))
				{
					if (startPt.Y - m_centerPt.Y < m_options.Linear.DirectionEpsilon)
					{
						pickedHeight = startPt.Y;
					}
					else
					{
						pickedHeight = nextPt.Y;
					}
				}

				projectedLine = new xx_GeLinearDimension(new xx_GePoint3d(startNextpointRelSize, pickedHeight, 0.0),
						new xx_GePoint3d(nextNextpointRelSize, pickedHeight, 0.0), projectDirection);
			}

			return projectedLine;
		}

		/// <summary>
		/// The method to generate a projection parallel on Y axis of the two given points: startPt and nextPt.
		/// </summary>
		/// <param name="startPt">The startpoint of the dimensions line.</param>
		/// <param name="nextPt">The next point of the dimensions line.</param>
		/// <returns>The projectected dimension parallel on Y axis.</returns>
		public xx_GeLinearDimension ProjectOnY(xx_GePoint3d startPt, xx_GePoint3d nextPt)
		{
			xx_GeLinearDimension projectedLine = null;

			xx_GeVector3d projectDirection = xx_GeVector3d.kXAxis;
			xx_GeVector3d dimensionLineDir = xx_GeVector3d.kYAxis;

			double pickedHeight = m_projectionBoundingBox.MinPt.X;

			xx_GeVector3d vecDimensionLine = new xx_GeVector3d(startPt, nextPt);

			if ((startPt.X - m_centerPt.X < m_options.Linear.DirectionEpsilon 
				&& nextPt.X - m_centerPt.X < m_options.Linear.DirectionEpsilon)
				|| vecDimensionLine.DotProduct(dimensionLineDir) < m_options.Linear.DirectionEpsilon)
			{
                projectDirection.Negate();
			}
			else
			{
				pickedHeight = m_projectionBoundingBox.MinPt.X + (m_projectionBoundingBox.MaxPt.X - m_projectionBoundingBox.MinPt.X);
			}

			double startNextpointRelSize = startPt.asVector().DotProduct(dimensionLineDir);
			double nextNextpointRelSize = nextPt.asVector().DotProduct(dimensionLineDir);

			if (this.Options.Linear.IsValidLength(startNextpointRelSize - nextNextpointRelSize))
			{
				if (IsLocalDimensioningRequired(xx_DimensionGeneratorSegments.Vertical, startPt) 
					&& IsLocalDimensioningRequired(xx_DimensionGeneratorSegments.Vertical, nextPt))
				{
					if (startPt.X - m_centerPt.X < m_options.Linear.DirectionEpsilon)
					{
						pickedHeight = startPt.X;
					}
					else
					{
						pickedHeight = nextPt.X;
					}
				}

				projectedLine = new xx_GeLinearDimension(new xx_GePoint3d(pickedHeight, startNextpointRelSize, 0.0), 
					new xx_GePoint3d(pickedHeight, nextNextpointRelSize, 0.0), projectDirection);
			}

			return projectedLine;
		}

		/// <summary>
		/// Projects the given points continuous along their X values. Every point will create a group
		/// of projection dimensions, so continuous dimensions are grouped again. One dimension is
		/// used the next one as a start.
		/// 
		/// Example of input points:
		/// p1(0,0), p2(10,5), p3(15,6), p4(31,0)
		/// Results:
		/// 0-10 [(0,0),(10,10)];
		/// 10-15 [(10,0),(15,15)];
		/// 15-31 [(15,0),(31,31)];
		/// </summary>
		/// <param name="points">The points to project continuous along their X values.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] ProjectContinuousOnX(IEnumerable<xx_GePoint3d> points)
		{
			return this.ProjectContinuousOnX(points, xx_ProjectionOnXDirection.Auto);
		}

		/// <summary>
		/// Projects the given points continuous along their X values. Every point will create a group
		/// of projection dimensions, so continuous dimensions are grouped again. One dimension is
		/// used the next one as a start.
		/// 
		/// Example of input points:
		/// p1(0,0), p2(10,5), p3(15,6), p4(31,0)
		/// Results:
		/// 0-10 [(0,0),(10,10)];
		/// 10-15 [(10,0),(15,15)];
		/// 15-31 [(15,0),(31,31)];
		/// </summary>
		/// <param name="points">The points to project continuous along their X values.</param>
		/// <param name="projectionDir">The direction to project to.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] ProjectContinuousOnX(IEnumerable<xx_GePoint3d> points, xx_ProjectionOnXDirection projectionDir)
		{
			IOrderedEnumerable<xx_GePoint3d> sortedPoints = from pos in points orderby pos.X select pos;

			List<xx_GeLinearDimension> projectionLines = new List<xx_GeLinearDimension>();

			IEnumerator<xx_GePoint3d> sortedPointsEnumerator = sortedPoints.GetEnumerator();

			if (sortedPointsEnumerator.MoveNext())
			{
				xx_GePoint3d previousPoint = sortedPointsEnumerator.Current;

				while (sortedPointsEnumerator.MoveNext())
				{
					xx_GeLinearDimension newProjectionLine = this.ProjectOnX(previousPoint, sortedPointsEnumerator.Current, projectionDir);

					if (newProjectionLine != null)
					{
						projectionLines.Add(newProjectionLine);
					}

					previousPoint = sortedPointsEnumerator.Current;
				}
			}

			return projectionLines.ToArray();
		}

		/// <summary>
		/// Projects the given points continuous along their Y values. Every point will create a group
		/// of projection dimensions, so continuous dimensions are grouped again. One dimension is
		/// used the next one as a start.
		/// 
		/// Example of input points:
		/// p1(0,0), p2(5,10), p3(6,15), p4(0,31)
		/// Results:
		/// 0-10 [(0,0),(10,10)];
		/// 10-15 [(0,10),(15,15)];
		/// 15-31 [(0,15),(31,31)];
		/// </summary>
		/// <param name="points">The points to project continuous along their Y values.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] ProjectContinuousOnY(IEnumerable<xx_GePoint3d> points)
		{
			IOrderedEnumerable<xx_GePoint3d> sortedPoints = from pos in points orderby pos.Y select pos;

			List<xx_GeLinearDimension> projectionLines = new List<xx_GeLinearDimension>();

			IEnumerator<xx_GePoint3d> sortedPointsEnumerator = sortedPoints.GetEnumerator();

			if (sortedPointsEnumerator.MoveNext())
			{
				xx_GePoint3d previousPoint = sortedPointsEnumerator.Current;

				while (sortedPointsEnumerator.MoveNext())
				{
					xx_GeLinearDimension newProjectionLine = this.ProjectOnY(previousPoint, sortedPointsEnumerator.Current);

					if (newProjectionLine != null)
					{
						projectionLines.Add(newProjectionLine);
					}

					previousPoint = sortedPointsEnumerator.Current;
				}
			}

			return projectionLines.ToArray();
		}

		/// <summary>
		/// Checks if a local dimension has to be generated.
		/// </summary>
		/// <param name="segments">Flag if horizonal and vertical dimensions should be generated locally.</param>
		/// <param name="point">Point to check if local dimension generation is required.</param>
		/// <returns>True if a local dimensions has to be generated, otherwise false.</returns>
		public bool IsLocalDimensioningRequired(xx_DimensionGeneratorSegments segments, xx_GePoint3d point)
		{
			xx_GeInterval dimRange = null;

			if (segments == xx_DimensionGeneratorSegments.Vertical)
			{
				double wdt = m_dimensionBoundingBox.MaxPt.X - m_dimensionBoundingBox.MinPt.X;

				dimRange = new xx_GeInterval(false, m_dimensionBoundingBox.MinPt.X + (wdt * m_options.Linear.LocalDimensionMargin.Left), 
						m_dimensionBoundingBox.MaxPt.X - (wdt * m_options.Linear.LocalDimensionMargin.Right), false);
			}
			else if (segments == xx_DimensionGeneratorSegments.Horizonal)
			{
				double lgt = m_dimensionBoundingBox.MaxPt.Y - m_dimensionBoundingBox.MinPt.Y;

				dimRange = new xx_GeInterval(false, m_dimensionBoundingBox.MinPt.Y + (lgt * m_options.Linear.LocalDimensionMargin.Bottom), 
					m_dimensionBoundingBox.MaxPt.Y - (lgt * m_options.Linear.LocalDimensionMargin.Top), false);
			}

			double coordinate = (segments == xx_DimensionGeneratorSegments.Horizonal ? point.Y : point.X);

			return (dimRange != null ? dimRange.InInterval(coordinate, double.Epsilon) : false);
		}

		/// <summary>
		/// The internal method to generate dimensions for continuous dimensions.
		/// </summary>
		/// <param name="segments">Which dimensions to generate: Horizonal, Vertical or Splay.</param>
		/// <param name="startPt">The start point to use for dimensions.</param>
		/// <param name="nextPt">The next point (end point) to use for dimensions.</param>
		/// <returns>The dimensions generated.</returns>
		protected virtual IEnumerable<xx_GeLinearDimension> GenerateContinuousDimension(xx_DimensionGeneratorSegments segments, xx_GePoint3d startPt, xx_GePoint3d nextPt)
		{
			if (startPt == null)
			{
				throw new ArgumentNullException("startPt cannot be null");
			}

			if (nextPt == null)
			{
				throw new ArgumentNullException("nextPt cannot be null");
			}

			List<xx_GeLinearDimension> dimensions = new List<xx_GeLinearDimension>();

			xx_GeVector3d vecDimensionLine = new xx_GeVector3d(startPt, nextPt);
			xx_GeLinearDimension projectionLine;

			if ((segments & xx_DimensionGeneratorSegments.Horizonal) == xx_DimensionGeneratorSegments.Horizonal
				&& Options.Linear.IsHorizontal(vecDimensionLine))
			{
				projectionLine = ProjectOnX(startPt, nextPt);

				if (projectionLine != null)
				{
					dimensions.Add(projectionLine);
				}
			}

			if ((segments & xx_DimensionGeneratorSegments.Vertical) == xx_DimensionGeneratorSegments.Vertical
				&& Options.Linear.IsVertical(vecDimensionLine))
			{
				projectionLine = ProjectOnY(startPt, nextPt);

				if (projectionLine != null)
				{
					dimensions.Add(projectionLine);
				}
			}

			if ((segments & xx_DimensionGeneratorSegments.Splay) == xx_DimensionGeneratorSegments.Splay
				&& Options.Linear.IsSplay(vecDimensionLine))
			{
				projectionLine = ProjectOnX(startPt, nextPt);

				if (projectionLine != null)
				{
					dimensions.Add(projectionLine);
				}

				projectionLine = ProjectOnY(startPt, nextPt);

				if (projectionLine != null)
				{
					dimensions.Add(projectionLine);
				}
			}

			return dimensions;
		}

		/// <summary>
		/// Generates dimensions out of the given array. 
		/// The provided points were used as a list of points, so every step from one point to the next one will create a dimension. 
		/// The last point is connected to the first one.
		/// </summary>
		/// <param name="points">The points to generate dimensions out off.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] GenerateContinuousDimensions(params xx_GePoint3d[] points)
		{
			return this.GenerateContinuousDimensions(m_options.Linear.DefaultGeneratedSegments, points);
		}

		/// <summary>
		/// Generates dimensions out of the given array. 
		/// The provided points were used as a list of points, so every step from one point to the next one will create a dimension. 
		/// The last point is connected to the first one.
		/// </summary>
		/// <param name="points">The points to generate dimensions out off.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] GenerateContinuousDimensions(xx_DimensionGeneratorSegments segments, params xx_GePoint3d[] points)
		{
			List<xx_GeLinearDimension> dimensions = new List<xx_GeLinearDimension>();
			xx_GePoint3dArray arrPts = new xx_GePoint3dArray(points);

			arrPts.FilterColinearPoints();//remove points which are on the same line as others

			for (int i = 0; i < arrPts.Count; i++)
			{
				xx_GePoint3d pt1 = arrPts[i];
				xx_GePoint3d pt2 = arrPts[(i + 1) % arrPts.Count];

				dimensions.AddRange(this.GenerateContinuousDimension(segments, pt1, pt2));
			}

			return dimensions.ToArray();
		}

		/// <summary>
		/// Generates dimensions out of the given array. 
		/// Every point is dimensioned from the corner of the dimension boundingbox on its side of the center.
		/// </summary>
		/// <param name="points">The points to generate dimensions out off.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] GenerateBaselineDimensions(params xx_GePoint3d[] points)
		{
			return this.GenerateBaselineDimensions(m_options.Linear.DefaultGeneratedSegments, points);
		}

		/// <summary>
		/// Generates dimensions out of the given array. 
		/// Every point is dimensioned from the corner of the dimension boundingbox on its side of the center.
		/// </summary>
		/// <param name="points">The points to generate dimensions out off.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] GenerateBaselineDimensions(xx_DimensionGeneratorSegments segments, params xx_GePoint3d[] points)
		{
			List<xx_GeLinearDimension> dimensions = new List<xx_GeLinearDimension>();

			xx_GePoint3d center = m_dimensionBoundingBox.ToGeRectangle().GetCenter();

			foreach (xx_GePoint3d point in points)
			{
				if ((segments & xx_DimensionGeneratorSegments.Horizonal) == xx_DimensionGeneratorSegments.Horizonal)
				{
					if (point.X <= center.X)
					{
						xx_GeLinearDimension projectionLine = ProjectOnX(m_dimensionBoundingBox.MinPt, point);

						if (projectionLine != null)
						{
							dimensions.Add(projectionLine);
						}
					}
					else
					{
						xx_GeLinearDimension projectionLine = ProjectOnX(m_dimensionBoundingBox.MaxPt, point);

						if (projectionLine != null)
						{
							dimensions.Add(projectionLine);
						}
					}
				}

				if ((segments & xx_DimensionGeneratorSegments.Vertical) == xx_DimensionGeneratorSegments.Vertical)
				{
					if (point.Y <= center.Y)
					{
						xx_GeLinearDimension projectionLine = ProjectOnY(m_dimensionBoundingBox.MinPt, point);

						if (projectionLine != null)
						{
							dimensions.Add(projectionLine);
						}
					}
					else
					{
						xx_GeLinearDimension projectionLine = ProjectOnY(m_dimensionBoundingBox.MaxPt, point);

						if (projectionLine != null)
						{
							dimensions.Add(projectionLine);
						}
					}
				}
			}

			return dimensions.ToArray();
		}

		/// <summary>
		/// The internal method to generate dimensions for aligned dimensions.
		/// </summary>
		/// <param name="pt1">The start point to use for a dimension.</param>
		/// <param name="pt2">The next point (end point) to use for a dimension.</param>
		/// <returns>The generated dimension.</returns>
		protected xx_GeLinearDimension GenerateAlignedDimension(xx_GePoint3d pt1, xx_GePoint3d pt2)
		{
			if (pt1 == null)
			{
				throw new ArgumentNullException("pt1 cannot be null");
			}

			if (pt2 == null)
			{
				throw new ArgumentNullException("pt2 cannot be null");
			}

			xx_GeVector3d vec = new xx_GeVector3d(pt1, pt2);
		    xx_GeLinearDimension dimension = null;

			if (Options.Linear.IsValidLength(vec.Length))
			{
				xx_GeVector3d perpendicular = vec.Perpendicular();
				perpendicular = perpendicular.Normalize();

				dimension = new xx_GeLinearDimension(pt1, pt2, perpendicular);
			}

			return dimension;
		}

		/// <summary>
		/// Generates dimensions out of the given array. 
		/// The provided points were used as a list of points, so every step from one point to the next one will create a dimension.
		/// All lines were dimensioned aligned to the dimension line.
		/// </summary>
		/// <param name="points">The points to generate dimensions out off.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] GenerateAlignedDimensions(params xx_GePoint3d[] points)
		{
			return this.GenerateAlignedDimensions(m_options.Linear.DefaultGeneratedSegments, points);
		}

		/// <summary>
		/// Generates dimensions out of the given array. 
		/// The provided points were used as a list of points, so every step from one point to the next one will create a dimension.
		/// All lines were dimensioned aligned to the dimension line.
		/// </summary>
		/// <param name="points">The points to generate dimensions out off.</param>
		/// <returns>The generated dimensions.</returns>
		public xx_GeLinearDimension[] GenerateAlignedDimensions(xx_DimensionGeneratorSegments segments, params xx_GePoint3d[] points)
		{
			List<xx_GeLinearDimension> dimensions = new List<xx_GeLinearDimension>();

			for (int i = 1; i < points.Length; i++)
			{
				xx_GePoint3d pt1 = new xx_GePoint3d(points[i - 1].X, points[i - 1].Y, points[i - 1].Z);
				xx_GePoint3d pt2 = new xx_GePoint3d(points[i].X, points[i].Y, points[i].Z);

				xx_GeVector3d vec = new xx_GeVector3d(pt1, pt2);

				if (((segments & xx_DimensionGeneratorSegments.Horizonal) == xx_DimensionGeneratorSegments.Horizonal && Options.Linear.IsHorizontal(vec))
					|| ((segments & xx_DimensionGeneratorSegments.Vertical) == xx_DimensionGeneratorSegments.Vertical && Options.Linear.IsVertical(vec))
					|| ((segments & xx_DimensionGeneratorSegments.Splay) == xx_DimensionGeneratorSegments.Splay && Options.Linear.IsSplay(vec)))
				{
					xx_GeLinearDimension dimension = GenerateAlignedDimension(pt1, pt2);

					if (dimension != null)
					{
						double pt1Proj = pt1.asVector().DotProduct(dimension.Direction);

						if (m_centerPt.asVector().DotProduct(dimension.Direction) > pt1Proj)
						{
							dimension.Direction = -dimension.Direction;
						}

						dimensions.Add(dimension);
					}
				}
			}

			return dimensions.ToArray();
		}
	}
}
