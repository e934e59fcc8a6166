using System;
using System.Collections.Generic;
using System.Collections;

namespace melrorio
{
    /// <summary>
    ///     Base class for all geometry entity.
    /// </summary>
    /// <remarks>
    ///     This class hold common properties for all xx_GeEntity object.
    /// </remarks>
    [Serializable()]
    public abstract class xx_GeEntity : xx_GeObject
    {
        /// <summary>
        /// The array that stores points of this Geometry object.
        /// </summary>
        protected xx_GePoint3dArray m_points = new xx_GePoint3dArray();
        /// <summary>
        /// Reference to a flag indicating whether to update any dependent object when this object is changed.
        /// </summary>
        protected bool m_doAssertUpdate = false;

        protected xx_GeEntity()
        {

        }

        /// <summary>
        ///     Gets a Vertices object containing all the points of a xx_GeEntity object.
        /// </summary>
        /// <returns></returns>
        public xx_GePoint3dArray GetPoints()
        {
            return m_points;
        }

        /// <summary>
        ///     Gets the extent of the object.
        /// </summary>
        /// <returns>
        ///     xx_GeExtents object representing a box(AABB) that completely bounds the object.
        /// </returns>
        public virtual xx_GeExtents GetGeExtents()
        {
            return new xx_GeExtents(new ArrayList(m_points));
        }


        /// <summary>
        /// Returns a string that represents the xx_GeEntity.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string s = "";
            foreach (xx_GePoint3d point in m_points)
            {
                if (s == "")
                {
                    s += point.ToString();
                }
                else
                {
                    s += "," + point.ToString();
                }
            }

            return s;
        }

        /// <summary>
        /// Asserts that a dependent object need to update.
        /// </summary>
        protected void AssertUpdate()
        {
            if (m_doAssertUpdate)
            {
                xx_GePoint3d[] pts = GetUpdateInfo();
                AddPoints(pts);
                OnObjectModifedDelegate(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Starts an update operation. 
        /// This method should be used in combination with EndUpdate and allows for pausing the object updates. 
        /// Sample: 
        /// - BeginUpdate() 
        /// - SetProperty("Value1", SampleData1); 
        /// - SetProperty("Value2", SampleData2); 
        /// - EndUpdate();
        /// </summary>
        public void BeginUpdate()
        {
            m_doAssertUpdate = false;
        }

        /// <summary>
        /// Marks the end of an update operation and assert the update of dependent items.
        /// This method should be used in combination with BeginUpdate and allows for pausing the object updates. 
        /// Sample: 
        /// - BeginUpdate() 
        /// - SetProperty("Value1", SampleData1); 
        /// - SetProperty("Value2", SampleData2); 
        /// - EndUpdate();
        /// </summary>
        public void EndUpdate()
        {
            m_doAssertUpdate = true;
            AssertUpdate();
        }

        /// <summary>
        /// Add an array of points to the points vertices of the object.
        /// </summary>
        /// <param name="pts">Points to be added.</param>
        protected void AddPoints(xx_GePoint3d[] pts)
        {
            m_points.Clear();
            m_points.AddRange(pts);
        }

        /// <summary>
        /// Extracts the information that is included in the update.
        /// </summary>
        protected abstract xx_GePoint3d[] GetUpdateInfo();

        /// <summary>
        ///     Transforms the geometry of this object in place.
        /// </summary>
        /// <param name="trans">
        ///     Transformation.
        /// </param>
        public virtual void TransformBy(xx_GeMatrix3d trans)
        {
            foreach (xx_GePoint3d p in m_points)
            {
                p.TransformBy(trans);
            }
        }

        /// <summary>
        ///     Translates the object in place by the current property value.
        /// </summary>
        /// <param name="vec">
        /// xx_GeVector3d object to translate this xx_GeEntity object by.
        /// </param>
        public void TranslateBy(xx_GeVector3d vec)
        {
            xx_GeMatrix3d matTrans = xx_GeMatrix3d.Translation(vec);
            TransformBy(matTrans);
        }

        /// <summary>
        /// Scales the object in place by a scaling factor.
        /// </summary>
        /// <param name="scaleFactor">
        /// Scaling factor.
        /// </param>
        /// <param name="pt">
        /// xx_GePoint3d object to be used for the scaling.
        /// </param>
        public void ScaleBy(double scaleFactor, xx_GePoint3d pt)
        {
            xx_GeMatrix3d scaleMat = xx_GeMatrix3d.Scale(scaleFactor, pt);
            TransformBy(scaleMat);
        }

        /// <summary>
        /// Scales the object in place by a scalingfactor.
        /// </summary>
        /// <param name="scaleFactor">
        /// The outwards scaling vector of the uniform scaling in all 3 dimensions.
        /// </param>
        public void ScaleBy(double scaleFactor)
        {
            ScaleBy(scaleFactor, xx_GePoint3d.kOrigin);
        }
 
        /// <summary>
        /// Rotates the object in place about a vector axis through a specified point.
        /// </summary>
        /// <param name="angle">
        /// Counter-clockwise angle of rotation.
        /// </param>
        /// <param name="axis">
        /// Axis of rotation.
        /// </param>
        /// <param name="center">
        /// xx_GePoint3d object used to call this.
        /// </param>
        public void RotateBy(double angle, xx_GeVector3d axis, xx_GePoint3d center)
        {
            xx_GeMatrix3d rotMat = xx_GeMatrix3d.Rotation(angle, axis, center);
            TransformBy(rotMat);
        }

        /// <summary>
        /// Rotates the object in place about a vector axis through the origin.
        /// </summary>
        /// <param name="angle">
        /// Counter-clockwise angle of rotation.
        /// </param>
        /// <param name="axis">
        /// Vector axis.
        /// </param>
        public void RotateBy(double angle, xx_GeVector3d axis)
        {
            RotateBy(angle, axis, xx_GePoint3d.kOrigin);
        }

        /// <summary>
        /// Rotates the object in place about the Z axis through the origin.
        /// </summary>
        /// <param name="angle">
        /// Counter-clockwise angle of rotation.
        /// </param>
        public void RotateBy(double angle)
        {
            RotateBy(angle, xx_GeVector3d.kZAxis, xx_GePoint3d.kOrigin);
        }

        /// <summary>
        /// Rotates the object in place about the Z axis through a point.
        /// </summary>
        /// <param name="angle">
        /// Counter-clockwise angle of rotation.
        /// </param>
        /// <param name="center">
        /// Point.
        /// </param>
        public void RotateBy(double angle, xx_GePoint3d center)
        {
            RotateBy(angle, xx_GeVector3d.kZAxis, center);
        }

        /// <summary>
        /// Returns a modified copy of this object after a transformation.
        /// </summary>
        /// <param name="trans">
        /// Transformation that will modify the copy.
        /// </param>
        /// <returns>
        /// The copy of this object after it has been transformed.
        /// </returns>
        public xx_GeEntity GetTransformedCopy(xx_GeMatrix3d trans)
        {
            xx_GeEntity transObj = this.Clone() as xx_GeEntity;
            if (transObj != null)
                transObj.TransformBy(trans);
            return transObj;
        }

        /// <summary>
        /// Returns a translated copy of this  object.
        /// </summary>
        /// <param name="vec">
        /// xx_GeVector3d object that translates this object.
        /// </param>
        /// <returns>
        /// The copy of this xx_GeEntity object.
        /// </returns>
        public xx_GeEntity GetTranslatedCopy(xx_GeVector3d vec)
        {
            xx_GeMatrix3d translate = xx_GeMatrix3d.Translation(vec);
            return GetTransformedCopy(translate);
        }

        /// <summary>
        /// Returns a scaled copy of this  object.
        /// </summary>
        /// <param name="scaleFactor">
        /// Scaling factor.
        /// </param>
        /// <param name="pt">
        /// xx_GePoint3d object used to call this.
        /// </param>
        /// <returns>
        /// The copy of this xx_GeEntity object.
        /// </returns>
        public xx_GeEntity GetScaledCopy(double scaleFactor, xx_GePoint3d pt)
        {
            xx_GeMatrix3d scale = xx_GeMatrix3d.Scale(scaleFactor, pt);
            return GetTransformedCopy(scale);
        }

        /// <summary>
        /// Returns a scaled copy of this  object.
        /// </summary>
        /// <param name="scaleFactor">
        /// The outwards scaling vector of the uniform scaling in all 3 dimensions.
        /// </param>
        /// <returns>
        /// The copy of this xx_GeEntity object.
        /// </returns>
        public xx_GeEntity GetScaledCopy(double scaleFactor)
        {
            return GetScaledCopy(scaleFactor, xx_GePoint3d.kOrigin);
        }

        /// <summary>
        /// Returns a rotated copy of this  object.
        /// </summary>
        /// <param name="angle">
        /// Angle in radians.
        /// </param>
        /// <param name="axis">
        /// xx_GeVector3d object to calculate rotation around.
        /// </param>
        /// <param name="center">
        /// xx_GePoint3d object used to call this.
        /// </param>
        /// <returns>
        /// The copy of this xx_GeEntity object.
        /// </returns>
        public xx_GeEntity GetRotatedCopy(double angle, xx_GeVector3d axis, xx_GePoint3d center)
        {
            xx_GeMatrix3d rotate = xx_GeMatrix3d.Rotation(angle, axis, center);
            return GetTransformedCopy(rotate);
        }

        /// <summary>
        /// Returns a rotated copy of this  object.
        /// </summary>
        /// <param name="angle">
        /// Angle in radians.
        /// </param>
        /// <param name="axis">
        /// xx_GeVector3d object to calculate rotation around.
        /// </param>
        /// <returns>
        /// The copy of this xx_GeEntity object.
        /// </returns>
        public xx_GeEntity GetRotatedCopy(double angle, xx_GeVector3d axis)
        {
            return GetRotatedCopy(angle, axis, xx_GePoint3d.kOrigin);
        }

        /// <summary>
        /// Returns a rotated copy of this  object.
        /// </summary>
        /// <param name="angle">
        /// Angle in radians.
        /// </param>
        /// <returns>
        /// The copy of this xx_GeEntity object.
        /// </returns>
        public xx_GeEntity GetRotatedCopy(double angle)
        {
            return GetRotatedCopy(angle, xx_GeVector3d.kZAxis, xx_GePoint3d.kOrigin);
        }

        /// <summary>
        /// Returns a rotated copy of this  object.
        /// </summary>
        /// <param name="angle">
        /// Angle in radians.
        /// </param>
        /// <param name="center">
        /// xx_GePoint3d object used to call this.
        /// </param>
        /// <returns>
        /// The copy of this xx_GeEntity object.
        /// </returns>
        public xx_GeEntity GetRotatedCopy(double angle, xx_GePoint3d center)
        {
            return GetRotatedCopy(angle, xx_GeVector3d.kZAxis, center);
        }

        /// <summary>
        /// Checks whether two geometric entities are the same type.
        /// </summary>
        /// <param name="obj">
        /// Second item that the first entity is tested against for equality.
        /// </param>
        /// <returns>
        /// Returns a boolean value indicating whether the two entities are the same.
        /// </returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as xx_GeEntity, new xx_GeTol());
        }

        /// <summary>
        /// Checks whether two geometric entities are the same type.
        /// </summary>
        /// <param name="obj">
        /// Second item that the first entity is tested against for equality.
        /// </param>
        /// <returns>
        /// Returns a boolean value indicating whether the two entities are the same.
        /// </returns>
        public bool Equals(xx_GeEntity obj)
        {
            return Equals(obj, new xx_GeTol());
        }

        /// <summary>
        /// Checks whether two geometric entities are the same type.
        /// </summary>
        /// <param name="obj">
        /// Second item that the first entity is tested against for equality.
        /// </param>
        /// <param name="tol">
        /// Tolerance for deciding if two geometric entities are equal and if their derivatives exist and are continuous.
        /// </param>
        /// <returns>
        /// Returns a boolean value indicating whether the two entities are the same.
        /// </returns>
        public bool Equals(xx_GeEntity obj, xx_GeTol tol)
        {
            bool result = false;
            if (obj != null && obj.GetType() == GetType() && m_points.Count == obj.m_points.Count)
            {
                result = true;
                for (int i = 0; i < obj.m_points.Count && result; result = obj.m_points[i].Equals(m_points[i], tol), ++i) ;
            }
            return result;
        }

        /// <summary>
        /// Tests whether a xx_GePoint3d object lies on this xx_GeEntity object.
        /// </summary>
        /// <param name="pt">
        /// xx_GePoint3d object to compare against the xx_GeEntity object.
        /// </param>
        /// <param name="tol">
        /// xx_GeTol Tolerance for checking whether the xx_GePoint3d lies on the xx_GeEntity object.
        ///</param>
        public virtual bool IsOn(xx_GePoint3d pt, xx_GeTol tol)
        {
            // This implementation does not support tol
            // Using inside and outside algorithm

            bool result = false;

            // Have to have at least 3 vertices to have an enclosed area
            // Two vertices will only result in a line.
            int npts = m_points.Count;
            int i, j = npts - 1;
            bool c = false;
            if (m_points.Count > 2)
            {
                for (i = 0; i < npts; j = i++)
                {
                    if ((((m_points[i].Y < pt.Y) && (m_points[j].Y >= pt.Y))
                      || ((m_points[j].Y < pt.Y) && (m_points[i].Y >= pt.Y)))
                      && (m_points[i].X + (pt.Y - m_points[i].Y) / (m_points[j].Y - m_points[i].Y)
                          * (m_points[j].X - m_points[i].X) < pt.X))
                    {
                        c = !c;
                    }
                }
                result = c;
            }
            else if (m_points.Count == 2)
            {
                result = IsOnEdge(pt, tol);
            }
            else if (m_points.Count == 1)
            {
                result = m_points[0].Equals(pt, tol);
            }
            return result;
        }

        public virtual bool IsOn2D(xx_GePoint3d pt, xx_GeTol tol)
        {
            // This implementation does not support tol
            // Using inside and outside algorithm

            bool inside = false;

            // Have to have at least 3 vertices to have an enclosed area
            // Two vertices will only result in a line.
            if (m_points.Count > 2)
            {
                int i, j = m_points.Count - 1;
                for (i = 0; i < m_points.Count; j = i++)
                {
                    if ((((m_points[i].Y < pt.Y) && (m_points[j].Y >= pt.Y))
                      || ((m_points[j].Y < pt.Y) && (m_points[i].Y >= pt.Y)))
                      && (m_points[i].X + (pt.Y - m_points[i].Y) / (m_points[j].Y - m_points[i].Y)
                          * (m_points[j].X - m_points[i].X) < pt.X))
                    {
                        inside = !inside;
                    }
                }
            }
            // Line need special treatment since vrossing is only one way
            // ie p1 ---> p2 but not p2 --> p1
            else if (m_points.Count == 2)
            {
                // Intersect at either endpoint
                if (pt.Equals(m_points[0], tol) || pt.Equals(m_points[1], tol))
                {
                    inside = true;
                }
                else
                {
                    // Try sum of angle crossing method
                    double angle = 0.0;
                    xx_GeVector3d lastVec = null;
                    xx_GeVector3d currVec = null;
                    // Mapping using an optimized for loop to reduce compution
                    // "Right hand rules" is used to define the direction of angle
                    // ie counter-clockwise is positve and vise versa.
                    for (int i = 0; i < m_points.Count; ++i)
                    {
                        if (lastVec == null)
                        {
                            lastVec = new xx_GeVector3d(pt, new xx_GePoint3d(m_points[i].X, m_points[i].Y, 0));
                        }
                        else
                        {
                            currVec = new xx_GeVector3d(pt, new xx_GePoint3d(m_points[i].X, m_points[i].Y, 0));

                            angle += currVec.AngleTo(lastVec);
                            lastVec = currVec;
                        }
                    }
                    
                    if (m_points.Count > 1)
                    {
                        // Closed the loop
                        currVec = new xx_GeVector3d(pt, new xx_GePoint3d(m_points[0].X, m_points[0].Y, 0));
                        angle += currVec.AngleTo(lastVec);
                    }
                    inside = Math.Abs(angle - System.Math.PI * 2.0) <= tol.EqualPoint;
                }

            }
            else if (m_points.Count == 1)
            {
                inside = m_points[0].Equals(pt, tol);
            }
            return inside;
        }

        /// <summary>
        /// Tests whether a xx_GePoint3d object lies on this xx_GeEntity object.
        /// </summary>
        /// <param name="pt">
        /// xx_GePoint3d object to compare against the xx_GeEntity object.
        /// </param>
        public virtual bool IsOn(xx_GePoint3d pt)
        {
            return IsOn(pt, new xx_GeTol());
        }

        /// <summary>
        ///     Checks if a point is on a border of object.
        /// </summary>
        /// <param name="pt">
        ///     Point of interest.
        /// </param>
        public virtual bool IsOnEdge(xx_GePoint3d pt, xx_GeTol tol)
        {
            bool isOnEdge = false;
            for (int idx1 = 0; idx1 < m_points.Count; ++idx1)
            {
                int idx2 = (idx1 == m_points.Count - 1) ? 0 : idx1 + 1;
                xx_GeLineSeg3d lineSeg1 = new xx_GeLineSeg3d(m_points[idx1], m_points[idx2]);
                if ((lineSeg1.GetClosestPointTo(pt) - pt).asVector().LengthSqrt < tol.EqualPoint)
                {
                    isOnEdge = true;
                    break;
                }
            }
            return isOnEdge;
        }

        public override int GetHashCode()
        {
            return 0;
        }

    }
}
