/*
 * Builds a cubic Bezier between two points that bows a random distance to one side of the straight
 * line, and samples it into the point array a DOTween path needs.
 */
using UnityEngine;

public class RandomCurve {
    public Vector3 Start;
    public Vector3 End;
    public Vector3 Param1;
    public Vector3 Param2;

    public Vector3 GetPoint(float t) {
        return Bezier.GetPoint(Start, Param1, Param2, End, t);
    }

    public Vector3[] GetPath(int pointAmount) {
        if (pointAmount < 3) {
            Debug.LogError("Amount should >=3, current is " + pointAmount);
        }

        float[] ts = new float[pointAmount];
        // Steps are 1/(pointAmount-1), so with 10 points t runs 0, 1/9 … 8/9, and the last value
        // is then forced to exactly 1 so the path ends on End.
        float step = 1f / (pointAmount - 1);
        for (var i = 0; i < ts.Length; i++) {
            ts[i] = i * step;
        }

        ts[pointAmount - 1] = 1f;
        var points = new Vector3[pointAmount];
        for (int i = 0; i < pointAmount; i++) {
            points[i] = GetPoint(ts[i]);
        }

        return points;
    }

    public static RandomCurve CreateCurve(Vector3 start, Vector3 end, float amplitude) {
        var diff = end - start;
        Vector3 normal;
        // This perpendicular lies in the XY plane and drops z. If start equals end, the normalized
        // vector is zero and the curve is a straight line.
        normal = new Vector3(-diff.y, diff.x).normalized;
        float randomAmp = UnityEngine.Random.Range(-amplitude, amplitude);
        // Both control points share one random offset, so the curve bends to a single side instead
        // of forming an S.
        var param1 = diff * 1f / 3f + start + normal * randomAmp;
        var param2 = diff * 2f / 3f + start + normal * randomAmp;
        return new RandomCurve() { Start = start, Param1 = param1, Param2 = param2, End = end };
    }
}
