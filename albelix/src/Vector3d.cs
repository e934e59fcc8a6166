using melrorio;

namespace albelix.Xml
{
    /// <summary>
    /// A vector: a Point3d that a transformation does not move
    /// </summary>
    public class Vector3d : Point3d
    {
        public override void TransformBy(xx_GeMatrix3d matrix)
        {
            xx_GeVector3d vector = matrix.Transform(new xx_GeVector3d(X, Y, Z));
            X = vector.X;
            Y = vector.Y;
            Z = vector.Z;
        }
    }
}
