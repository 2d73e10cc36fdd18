/*
 * Evaluates a uniform cubic B-spline through 2D control points: Evaluate maps t onto n-3 segments
 * and sums four consecutive points, each weighted by N, which picks the matching cubic piece of B.
 */
using UnityEngine;

// class Spline: It Calculate the Points on the Capture Curve

public class Spline : MonoBehaviour
{
    #region Spline Functions..

    // BSplineBasis
    public static float B(int n, float t)
    {
        // The four cubic pieces of the uniform B-spline basis; at t=0 they give 1/6, 4/6, 1/6 and
        // 0.
        if (n == 0)
            return 1.0f / 6.0f * Mathf.Pow(1 - t, 3);
        else if (n == 1)
            return 1.0f / 6.0f  * (3 * t * t * t - 6 * t * t + 4);
        else if (n == 2)
            return 1.0f / 6.0f * (-3.0f * t * t * t + 3.0f * t * t + 3.0f * t + 1.0f);
        else if (n == 3)
            return 1.0f / 6.0f  * Mathf.Pow(t, 3);
        else
            return 0;
    }

    public static float N(int n, int i,float t)
    {
        float iFloat;
        float j = t * (n - 3);

        int tempN = -1;
        if (i - 3.0f <= j && j < i - 2.0f)
        {
            tempN = 3;
        }
        if (i - 2.0f <= j && j < i - 1.0)
        {
            tempN = 2;
        }
        if (i - 1.0f <= j && j < i)
        {
            tempN = 1;
        }
        if (i <= j && j < i + 1.0)
        {
            tempN = 0;
        }
        if (tempN == -1)
        {
            return 0;
        }
        else
        {
            // Local parameter inside the segment: for n=5, t=0.5, j=1, so point 2 matches tempN=1,
            // iFloat=0 and weight B(1,0)=4/6.
            iFloat = j - i + tempN;
            return B(tempN, iFloat);
        }
    }
    //Evaluate(p,t) where p is an array of control points, and t is the position along the spline.
    public static Vector2 Evaluate( Vector2 [] p,float t)
    {
        Vector2 returnVector = new Vector2();
        int n = p.Length;
        if (n < 4)
        {
            return returnVector;
        }

        int i = (int)(t * (n - 3));

        // Keeps the four-point window inside the array when t is 1.
        if (i > n - 4) i = n - 4;

        for (int j = i; j <= i + 3; j++)
        {
            returnVector = returnVector + N(n, j, t) * p[j];
        }
        return returnVector;
    }

    #endregion
}
