/*
 * Dense rows-by-columns matrix of doubles stored as a jagged array, with a product, a Gauss-Jordan
 * inverse and an identity factory. The multiplication operator and Inverse each build a new matrix
 * and only read their inputs. xx_GeMatrix3d derives from it and wraps these results back into 4x4
 * form. Values exposes the row arrays directly, so callers read and write elements in place.
 */
using System;

namespace melrorio
{
	[Serializable]
	public class xx_GeMatrix : xx_GeObject
	{
        /// <summary>
        /// Row-major storage: m_matrix[i] is row i with m_cols entries; Rows and Cols are set once
        /// in the constructor and stay as they are when Values is replaced.
        /// </summary>
        protected double[][] m_matrix;
        protected int m_rows;
        protected int m_cols;

        /// <summary>
        /// Allocates rows x cols entries, all zero.
        /// </summary>
        public xx_GeMatrix(int rows, int cols)
        {
            m_rows = rows;
            m_cols = cols;
            m_matrix = new double[m_rows][];
            for (int i = 0; i < m_rows; i++)
                m_matrix[i] = new double[m_cols];

            for (int i = 0; i < m_rows; i++)
                for (int j = 0; j < m_cols; j++)
                    m_matrix[i][j] = 0;
        }

        /// <summary>
        /// Triple loop accumulating into the zeroed result; a.Cols has to match b.Rows, and a 2x3
        /// times a 3x4 gives a 2x4 whose entry [i][j] is the dot product of row i of a with column
        /// j of b.
        /// </summary>
        public static xx_GeMatrix operator *(xx_GeMatrix a, xx_GeMatrix b)
        {
            xx_GeMatrix c = null;

            // matrix-matrix multiplication

            // size of matrix product: m x k
            // size of matrix A: m x n 
            // size of matrix B: n x k
            c = new xx_GeMatrix(a.Rows, b.Cols);
            for (int i = 0; i < a.Rows; i++)
            {
                for (int j = 0; j < b.Cols; j++)
                {
                    for (int o = 0; o < a.Cols; o++)
                    {
                        c.Values[i][j] += a.Values[i][o] * b.Values[o][j];
                    }
                }
            }

            return c;
        }

		/// <summary>
		/// Inverts the matrix
		/// </summary>
		/// <returns>The result as a xx_GeMatrix</returns>
		public xx_GeMatrix Inverse()
		{
            // Gauß-Jordan

            xx_GeMatrix m = null;
            // Builds the augmented matrix [A | I] of width 2n, reduces the left half to the
            // identity row by row and reads the inverse from the right half; for A = [[2,0],[0,4]]
            // the rows are divided by 2 and 4, leaving [[0.5,0],[0,0.25]] on the right.
            xx_GeMatrix ret = null;
            if (m_rows == m_cols)
            {
                m = new xx_GeMatrix(m_rows, m_rows * 2);

                // erstmal die neue Matrix befüllen
                for (int i = 0; i < m_rows; i++)
                {
                    for (int j = 0; j < m_cols; j++)
                    {
                        m.Values[i][j] = m_matrix[i][j];
                    }
                }

                // 1en auf die Diagonale setzen
                for (int i = 0; i < m_rows; i++)
                {
                    // Identity in the right half: row i gets a 1 in column i + n.
                    m.Values[i][i + m_cols] = 1;
                }

                // und dann im zweiten Teil die inverse erstellen
                for (int r = 0; r < m.Rows; r++)
                {
                    // The pivot of row r is its diagonal entry; a zero pivot in the last row
                    // throws because no row below is left to exchange with.
                    double teiler = m.Values[r][r];

                    // Diagonale und Zeile rechts davon 0 ?
                    if (teiler == 0 && r == m.Rows - 1)
                        throw new System.InvalidOperationException("No Inverse xx_GeMatrix possible");

                    // Diagonale ist 0, weiter unten ist noch ein Wert ungleich 0
                    if (teiler == 0 && r < m.Rows - 1)
                    {
                        // Looks below row r for a nonzero entry in column r and exchanges that row
                        // with row r, negating the old row r as it moves down; every row operation
                        // acts on both halves, so [I | inverse] still results.
                        int l = r;
                        for (int n = r + 1; n <= m.Rows; n++)
                        {
                            if (m.Values[n][r] != 0)
                            {
                                // In diesem Fall Zeilen vertauschen

                                double[] tmp1 = new double[m.Cols];
                                double[] tmp2 = new double[m.Cols];

                                // Hier die Zeilen "vormerken"

                                for (int s = 0; s < m.Cols; s++)
                                {
                                    tmp1[s] = m.Values[l][s] * -1;
                                    tmp2[s] = m.Values[n][s];
                                }
                                // und jetzt vertauschen
                                for (int s = 0; s < m.Cols; s++)
                                {
                                    m.Values[l][s] = tmp2[s];
                                    m.Values[n][s] = tmp1[s];
                                }
                                // Re-reads the pivot from the row just moved into place.
                                teiler = m.Values[r][r];
                                break;
                            }
                        }
                    }

                    // Wenn der Teiler nicht 1 und nicht 0 ist, die Zeile durch den Teiler dividieren
                    if (teiler != 1 && teiler != 0)
                    {
                        // Divides the whole row, right half included, by the pivot so the diagonal
                        // entry becomes 1.
                        for (int i = 0; i < m.Cols; i++)
                        {
                            m.Values[r][i] = m.Values[r][i] / teiler;
                        }
                    }
                    // Subtracts faktor times row r from every other row, clearing column r above
                    // and below the pivot; row [3, 5 | 0, 1] with pivot row [1, 2 | 0.5, 0]
                    // becomes [0, -1 | -1.5, 1].
                    if (m.Values[r][r] == 1)
                    {
                        for (int y = 0; y < m.Rows; y++)
                        {
                            if (r != y)
                            {
                                double faktor = m.Values[y][r];
                                int l1 = r;
                                int l2 = y;

                                // Both rows are copied first, so row y is computed from the values
                                // it held at the start of this step.
                                double[] tmp1 = new double[m.Cols];
                                double[] tmp2 = new double[m.Cols];

                                for (int s = 0; s < m.Cols; s++)
                                {
                                    tmp1[s] = m.Values[l1][s] * faktor;
                                    tmp2[s] = m.Values[l2][s];
                                }
                                for (int s = 0; s < m.Cols; s++)
                                {
                                    m.Values[l2][s] = tmp2[s] - tmp1[s];
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Only square matrices reach the elimination; any other shape throws
                // InvalidOperationException.
                throw new System.InvalidOperationException("Inverse xx_GeMatrix can only be calculated of a sqaure xx_GeMatrix");
            }

            // die neue invertierte Matrix erzeugen
            ret = new xx_GeMatrix(Rows, Cols);
            // Copies the right half, columns n to 2n-1, into a new n x n result.
            for (int i = 0; i < ret.Rows; i++)
            {
                for (int j = 0; j < ret.Cols; j++)
                {
                    ret.Values[i][j] = m.Values[i][j + Cols];
                }
            }

            return ret;
        }

        public void Debug()
        {
            string toOut = "";
            for (int i = 0; i < m_rows; i++)
            {
                for (int j = 0; j < m_cols; j++)
                {
                    toOut += m_matrix[i][j].ToString() + ", ";
                }
                toOut += "\n";
            }
        }

        /// <summary>
        /// Assigning a new array leaves the stored Rows and Cols unchanged.
        /// </summary>
        public double[][] Values
        {
            get { return m_matrix; }
            set { m_matrix = value; }
        }

        public int Rows
        {
            get { return m_rows; }
        }

        public int Cols
        {
            get { return m_cols; }
        }

        /// <summary>
        /// The loop bound Values.Length is the row count n.
        /// </summary>
        public static xx_GeMatrix Identity(int n)
        {
            xx_GeMatrix retMatrix = new xx_GeMatrix(n, n);
            for (int i = 0; i < retMatrix.Values.Length; i++)
                retMatrix.Values[i][i] = 1.0;
            return retMatrix;
        }
    }
}
