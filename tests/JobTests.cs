/*
 * Drives the game only through the host's calls: each test rebuilds the scene with Game.Build,
 * feeds command lines to Game.Run, and reads results back by name, by the "ball" tag or through
 * the inventory's static instance. Since Build clears Scene.live, a test can call Play again to
 * start a fresh round.
 */
using UnityEngine;

// One class, so the tests run one at a time over the shared static scene.
public class JobTests
{
    static void Play(params string[] lines)
    {
        Game.Build();
        // Each Run ends with one 0.02 s frame, so every line is at least one frame.
        foreach (var line in lines) Game.Run(line);
    }

    static GameObject[] Balls() => GameObject.FindGameObjectsWithTag("ball");
    static int Count() => InventoryManager.instance.count;
    static string Text(string name) => GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;

    [Fact]
    public void DropABall()
    {
        Play("A");
        Assert.Equal(new Vector3(-8.6f, 0, 0), Balls()[0].transform.position);
        Game.Run("D");
        Assert.Equal(new Vector3(9.3f, 0, 0), Balls()[1].transform.position);
        Assert.Equal(3, Count());
        Assert.InRange(Balls()[0].GetComponent<Rigidbody2D>().velocity.y, 1, 4);
        // "W" maps to KeyCode.None, so no ball drops.
        Game.Run("W");
        Assert.Equal(2, Balls().Length);
        // Five balls empty the starting count of five, so the sixth A drops nothing.
        Play("A", "A", "A", "A", "A", "A");
        Assert.Equal(5, Balls().Length);
        Assert.Equal(0, Count());
    }

    [Fact]
    public void BinTakesABall()
    {
        Play("A", "hit bin5");
        Assert.Empty(Balls());
        // 9 is the 4 left after the drop plus the 5 that bin5 scores.
        Assert.Equal(9, Count());
        var popup = GameObject.Find("popup");
        Assert.Equal(new Vector3(-8.6f, 1, 0), popup.transform.position);
        Assert.Equal("+5", popup.transform.GetChild(0).GetComponent<TMPro.TMP_Text>().text);
        // Runs 50 frames of 0.02 s, then one more.
        Game.Run("wait 1");
        Assert.Null(GameObject.Find("popup"));
        Play("A", "hit bin0");
        Assert.Empty(Balls());
        Assert.Equal(4, Count());
        Assert.Null(GameObject.Find("popup"));
    }

    [Fact]
    public void BeltPushesABall()
    {
        Play("A", "hit beltRight");
        var body = Balls()[0].GetComponent<Rigidbody2D>();
        // The third argument is decimal places, not a tolerance.
        Assert.Equal(2, body.velocity.x, 5);
        Game.Run("hit beltLeft");
        Assert.Equal(0, body.velocity.x, 5);
    }

    [Fact]
    public void GearAndHammerTurn()
    {
        Play("x");
        // After one frame, these are 60 and 120 degrees a second times 0.02 s.
        Assert.Equal(60 * 0.02f, GameObject.Find("gear").transform.rotation.eulerAngles.z, 4);
        Assert.Equal(120 * 0.02f, GameObject.Find("hammer").transform.rotation.eulerAngles.z, 4);
    }

    [Fact]
    public void CircleIsDrawn()
    {
        Play("x");
        var line = GameObject.Find("circle").GetComponent<LineRenderer>();
        Assert.Equal(100, line.positionCount);
        Assert.Equal(new Vector3(10, 0, 0), line.GetPosition(0));
        for (var i = 0; i < 100; i++)
        {
            var p = line.GetPosition(i);
            Assert.Equal(10, MathF.Sqrt(p.x * p.x + p.y * p.y), 4);
        }
    }

    [Fact]
    public void HudCountsAndEnds()
    {
        Play("A");
        Assert.Equal("Balls: 4", Text("scoreText"));
        // 4 + 5 = 9, a drop leaves 8, and bin2 brings it to 10, the HUD's win.
        Play("A", "hit bin5", "A", "hit bin2");
        Assert.Equal("YOU WIN!", Text("endText"));
        var gear = GameObject.Find("gear").transform;
        var turn = gear.rotation.eulerAngles.z;
        Game.Run("x");
        Assert.Equal(turn, gear.rotation.eulerAngles.z);
        // Five drops empty the count; four bin0 hits leave one ball.
        Play("A", "A", "A", "A", "A", "hit bin0", "hit bin0", "hit bin0", "hit bin0");
        Assert.Null(Text("endText"));
        Game.Run("hit bin0");
        Assert.Equal("YOU LOSE, LOSER!", Text("endText"));
        Play("A", "A", "A", "A", "A");
        Assert.Null(Text("endText"));
        // Runs 500 frames, about ten seconds of real time.
        Game.Run("wait 10");
        Assert.Equal("YOU LOSE, LOSER!", Text("endText"));
    }
}
