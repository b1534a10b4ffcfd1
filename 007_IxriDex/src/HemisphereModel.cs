/*
 * Builds a WPF mesh of a unit hemisphere that hangs below the XZ plane, with texture coordinates
 * that project each vertex onto a flat image. It places 16 rings of 128 vertices plus one pole
 * vertex, maps each vertex to a texture point, then stitches neighbouring rings into triangles and
 * closes the bottom with a fan around the pole. The triangle step relies on each vertex sitting at
 * index ring*128+column.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows;

namespace IxriDex
{
    public class HemisphereModel
    {
        private class Triangle
        {
            public int[] vertices = new int[3];
        }

        /// <summary>
        /// cutField is an elevation in degrees used only by ring 0; focus sets the point (0, focus,
        /// 0) that texture coordinates are projected from.
        /// </summary>
        public static MeshGeometry3D CreateHemisphereModel(double focus = 1.5, double cutField = 0, double magnificationCorrection_width = 1, double magnificationCorrection_height = 1)
        {
            MeshGeometry3D mesh = new MeshGeometry3D();

            // 2048 ring vertices plus one slot for the pole.
            Point3D[] vertex = new Point3D[2048 + 1];
            mesh.Positions = new Point3DCollection();

            //5.625*16=90.0
            //2.8125*128=360.0
            double blockAngle_vertical = 5.625;
            double blockAngle_horizonal = 2.8125;

            for (int ring = 0; ring < 16; ring++)
            {
                for (int column = 0; column < 128; column++)
                {
                    Point3D currentPoint = new Point3D();
                    // 128 steps of 2.8125° stop at 357.1875° for column 127, so the ring is closed
                    // later by wrapping back to column 0.
                    double azimuth = blockAngle_horizonal * column;

                    double elevation;
                    // Ring 0 takes cutField instead of 0°, so a nonzero value lowers the top rim;
                    // rings 1 to 15 run from 5.625° to 84.375°, and the pole closes the last gap.
                    if (ring == 0)
                    {
                        elevation = cutField;
                    }
                    else
                    {
                        elevation = blockAngle_vertical * ring;
                    }

                    double xzProjectionLength = 1 * Math.Cos(elevation * 2 * Math.PI / 360);

                    currentPoint.X = (float)(xzProjectionLength * Math.Cos(azimuth * 2 * Math.PI / 360.0));
                    currentPoint.Z = (float)(xzProjectionLength * Math.Sin(azimuth * 2 * Math.PI / 360.0));
                    // Negated so a larger elevation goes further down; at ring 15, Y =
                    // -sin(84.375°) ≈ -0.995.
                    currentPoint.Y = -(float)(1 * Math.Sin(elevation * 2 * Math.PI / 360.0));
                    vertex[ring * 128 + column] = currentPoint;
                }
            }

            // Bottom pole at index 2048, shared by every triangle of the last ring.
            vertex[2048] = new Point3D(0, -1, 0);

            for (int i = 0; i < 2048 + 1; i++)
            {
                mesh.Positions.Add(vertex[i]);
            }

            mesh.TextureCoordinates = new PointCollection();
            System.Windows.Point[] textureVertex = new System.Windows.Point[2048 + 1];
            for (int i = 0; i < 2048 + 1; i++)
            {
                // Projects the vertex from (0, focus, 0) onto the plane Y = 0, then halves and
                // shifts it into the 0..1 square. With focus 1.5 and both corrections 1, the rim
                // point (1, 0, 0) maps to (1, 0.5) and the pole maps to (0.5, 0.5).
                textureVertex[i] = new System.Windows.Point(0.5 + vertex[i].X * focus / (focus - vertex[i].Y) / 2.0 * magnificationCorrection_width, 0.5 + vertex[i].Z * focus / (focus - vertex[i].Y) / 2.0 * magnificationCorrection_height);

            }
            for (int i = 0; i < 2048 + 1; i++)
            {
                mesh.TextureCoordinates.Add(textureVertex[i]);
            }

            mesh.TriangleIndices = new Int32Collection();
            // Rings 0 to 14 give two triangles per quad (3840), and the last ring gives one per
            // column (128), for 3968.
            Triangle[] triangle = new Triangle[128 * 16 * 2 - 128];
            for (int ring = 0; ring < 16; ring++)
            {
                for (int column = 0; column < 128; column++)
                {
                    int firstVertexOfSquareBase = ring * 128 + column;
                    // Column 127 wraps to column 0 of the same ring, so there is no gap at the
                    // seam.
                    int secondVertexOfSquareBase = ((column + 1) != 128) ? ring * 128 + (column + 1) : ring * 128;
                    int first, second;
                    if ((ring + 1) != 16)
                    {
                        first = (ring + 1) * 128 + column;
                        second = ((column + 1) != 128) ? (ring + 1) * 128 + (column + 1) : (ring + 1) * 128;
                        // A quad in rings 0 to 14 fills slots ring*256 + column*2 and the next
                        // one; for example, ring 1, column 3 fills 262 and 263.
                        triangle[ring * 128 * 2 + column * 2] = new Triangle();
                        triangle[ring * 128 * 2 + column * 2].vertices[0] = firstVertexOfSquareBase;
                        triangle[ring * 128 * 2 + column * 2].vertices[1] = first;
                        triangle[ring * 128 * 2 + column * 2].vertices[2] = secondVertexOfSquareBase;

                        triangle[ring * 128 * 2 + column * 2 + 1] = new Triangle();
                        triangle[ring * 128 * 2 + column * 2 + 1].vertices[0] = secondVertexOfSquareBase;
                        triangle[ring * 128 * 2 + column * 2 + 1].vertices[1] = first;
                        triangle[ring * 128 * 2 + column * 2 + 1].vertices[2] = second;
                    }
                    else
                    {
                        // Both lower corners collapse onto the pole, so each column builds only
                        // one triangle.
                        first = 2048;
                        second = 2048;
                        // The last ring uses index ring*256 + column, filling slots 3840 to 3967 with
                        // no gaps.
                        triangle[ring * 128 * 2 + column] = new Triangle();
                        triangle[ring * 128 * 2 + column].vertices[0] = firstVertexOfSquareBase;
                        triangle[ring * 128 * 2 + column].vertices[1] = first;
                        triangle[ring * 128 * 2 + column].vertices[2] = secondVertexOfSquareBase;
                    }
                }
            }

            // Writes three indices per triangle, in slot order.
            for (int i = 0; i < 128 * 16 * 2 - 128; i++)
            {
                mesh.TriangleIndices.Add(triangle[i].vertices[0]);
                mesh.TriangleIndices.Add(triangle[i].vertices[1]);
                mesh.TriangleIndices.Add(triangle[i].vertices[2]);
            }
            return mesh;
        }
    }
}
