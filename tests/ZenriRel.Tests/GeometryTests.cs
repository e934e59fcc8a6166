using System;
using System.Linq;
using melrorio;
using melrorio.Dimensioning;
using Xunit;

namespace ZenriRel.Tests
{
    public class GeometryTests
    {
        private static xx_GePolygon Square(double size)
        {
            xx_GePolygon polygon = new xx_GePolygon();
            polygon.AddPolyPoint(new xx_GePoint3d(0, 0, 0));
            polygon.AddPolyPoint(new xx_GePoint3d(size, 0, 0));
            polygon.AddPolyPoint(new xx_GePoint3d(size, size, 0));
            polygon.AddPolyPoint(new xx_GePoint3d(0, size, 0));
            return polygon;
        }

        [Fact]
        public void PolygonAreaFollowsOrientation()
        {
            xx_GePolygon square = Square(10);
            Assert.Equal(100, square.SignedArea(), 9);
            Assert.Equal(new xx_GePoint3d(5, 5, 0), square.Center());
            Assert.True(square.IsRectangle());
            square.MakeRight();
            Assert.Equal(-100, square.SignedArea(), 9);
            Assert.Equal(100, square.Area(), 9);
        }

        [Fact]
        public void PointInAndOnPolygon()
        {
            xx_GePolygon square = Square(10);
            Assert.True(square.IsOn(new xx_GePoint3d(5, 5, 0)));
            Assert.False(square.IsOn(new xx_GePoint3d(15, 5, 0)));
            Assert.True(square.IsOnEdge(new xx_GePoint3d(10, 5, 0), new xx_GeTol(1e-9)));
            Assert.False(square.IsOnEdge(new xx_GePoint3d(9, 5, 0), new xx_GeTol(1e-9)));
        }

        [Fact]
        public void LinesMeetPolygonEdgesAndSegments()
        {
            Assert.Equal(new[] { new xx_GePoint3d(5, 0, 0), new xx_GePoint3d(5, 10, 0) }, Square(10).Get2DIntersections(new xx_GeLineSeg3d(5, -5, 0, 5, 15, 0)).OrderBy(p => p.Y));
            Assert.True(new xx_GeLineSeg3d(0, 0, 0, 10, 0, 0).IsOn(new xx_GePoint3d(5, 0, 0), new xx_GeTol(1e-9)));
            Assert.True(new xx_GeLineSeg3d(0, 0, 0, 10, 0, 0).IsColinearTo(new xx_GeLineSeg3d(20, 0, 0, 30, 0, 0)));
            Assert.False(new xx_GeLineSeg3d(0, 0, 0, 10, 0, 0).IsColinearTo(new xx_GeLineSeg3d(0, 1, 0, 10, 1, 0)));
            xx_GeInterval interval = xx_GeInterval.Parse("[-5 10]");
            Assert.Equal(-5, interval.Min);
            Assert.Equal(10, interval.Max);
        }

        [Fact]
        public void OffsetSquareByClipper()
        {
            Assert.Equal(144, Square(10).GetOffsetPolygon(1.0).Area(), 6);
            Assert.Equal(64, Square(10).GetOffsetPolygon(-1.0).Area(), 6);
        }

        [Fact]
        public void MatrixTransformsPoints()
        {
            xx_GeMatrix3d rotation = xx_GeMatrix3d.Rotation(Math.PI / 2, xx_GeVector3d.kZAxis, new xx_GePoint3d(1, 0, 0));
            Assert.True(rotation.Transform(new xx_GePoint3d(2, 0, 0)).Equals(new xx_GePoint3d(1, 1, 0), new xx_GeTol(1e-9)));
            xx_GeLineSeg3d line = new xx_GeLineSeg3d(0, 0, 0, 2, 0, 0);
            line.TransformBy(xx_GeMatrix3d.Translation(new xx_GeVector3d(0, 3, 0)) * xx_GeMatrix3d.Scale(2));
            Assert.Equal(new xx_GePoint3d(4, 3, 0), line.EndPt);
            Assert.Equal(new xx_GePoint3d(2, 3, 0), line.GetClosestPointTo(new xx_GePoint3d(2, 7, 0)));
        }

        [Fact]
        public void DimensionsForSquareSides()
        {
            xx_GePolygon square = Square(10);
            square.Points.Insert(1, new xx_GePoint3d(5, 0, 0));
            xx_DimensionGenerator generator = new xx_DimensionGenerator(square.GetGeExtents());
            xx_GeLinearDimension[] dims = generator.GenerateContinuousDimensions(square.Points.ToArray());
            Assert.Equal(4, dims.Length);
            Assert.Equal(10, dims[0].GetLength(), 9);
            Assert.Equal(new xx_GeVector3d(0, -1, 0), dims[0].Direction);
            Assert.Equal(new xx_GeVector3d(1, 0, 0), dims[1].Direction);
        }
    }
}
