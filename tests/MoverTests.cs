using UnityEngine;
using Xunit;

public class MoverTests
{
    // The mover on scene 3 walks to its left target, then all the way to its right one.
    [Fact]
    public void MoverGoesBackAndForthBetweenItsTargets()
    {
        Game.Start(3);
        var mover = Game.Find<MoveObject>("Mover");
        Engine.Run(1.48f);
        Assert.Equal(Game.Find("MoverLeft").transform.position, mover.transform.position);
        Assert.Equal(2, mover.counter);
        Engine.Run(3f);
        Assert.Equal(Game.Find("MoverRight").transform.position, mover.transform.position);
        Assert.Equal(1, mover.counter);
    }
}
