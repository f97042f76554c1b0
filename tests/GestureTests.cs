using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The gesture curve that BallDestInput and TestBall's slide mode turn into spin.
public class GestureTests
{
    [Fact]
    public void ArcNormalizedAngle()
    {
        // Two points have no bend, and three on a line bend by 180 degrees; both give no spin.
        Assert.Equal(0, BallDestInput.GetArcNormalizedAngle(new List<Vector2> { new Vector2(0, 0), new Vector2(10, 10) }));
        Assert.Equal(0, BallDestInput.GetArcNormalizedAngle(new List<Vector2> { new Vector2(0, 0), new Vector2(50, 0), new Vector2(100, 0) }));
        // a quarter circle: 90 degrees at the bend, full spin, its sign by the side the stroke bends to
        float left = BallDestInput.GetArcNormalizedAngle(new List<Vector2> { new Vector2(0, 0), new Vector2(50, 50), new Vector2(100, 0) });
        float right = BallDestInput.GetArcNormalizedAngle(new List<Vector2> { new Vector2(0, 0), new Vector2(50, -50), new Vector2(100, 0) });
        Assert.Equal(1, Mathf.Abs(left), 3);
        // Mirroring the stroke must only flip the sign. The shallow arc below bends about 175.4
        // degrees, 180 less twice atan(2 / 50).
        Assert.Equal(-left, right, 3);
        // a shallow arc: 160 degrees or more at the bend gives no spin
        Assert.Equal(0, BallDestInput.GetArcNormalizedAngle(new List<Vector2> { new Vector2(0, 0), new Vector2(50, 2), new Vector2(100, 0) }), 3);
    }
}
