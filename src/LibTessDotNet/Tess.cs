namespace LibTessDotNet
{
    #region Enums

    public enum ContourOrientation
    {
        Original,
        Clockwise,
        CounterClockwise,
    }

    public enum ElementType
    {
        // A polygon with more than 3 vertices is split into several triangles.
        // The tessellation interior includes those triangles whose vertices are in phsOut.
        Polygons,
        ConnectedPolygons,

        // The tessellation interior includes those edges of the mesh which separate an interior
        // region from an exterior one.
        BoundaryContours,
    }

    public enum WindingRule
    {
        /// <summary>
        /// Interior where the winding number is odd. Two nested contours of the same direction give
        /// 2 in the inner region, which makes it a hole here.
        /// </summary>
        EvenOdd,
        /// <summary>
        /// Interior where the winding number is not zero. In the same nested case, the inner region
        /// stays filled.
        /// </summary>
        NonZero,
        Positive,       // Interior if winding number >= +1
        Negative,       // Interior if winding number <= -1
        AbsGeqTwo       // Interior if winding number >= +2 or <= -2
    }

    #endregion

    #region Delegates and Containers

    // When merging polygons, the (x,y) coordinate values for the new combined contour are required.
    // Other coordinates (if any) are generally interpolated from the given vertices and weights.
    // Clients supply a function to do this.
    public delegate object CombineCallback(Vec3 position, object[] data, float[] weights);

    public struct ContourVertex
    {
        public Vec3 Position;
        /// <summary>
        /// An opaque per-vertex payload. When vertices merge, it reaches CombineCallback in the
        /// data array, paired with the weights.
        /// </summary>
        public object Data;
    }

    #endregion
}
