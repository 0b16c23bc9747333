// Does the host's part: builds the game's scene in code, then carries out one command a line from
// standard input, runs one frame after it and prints the scene.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

Game.Build();
for (string line; (line = Console.ReadLine()) != null;)
{
    Game.Run(line);
    Game.Print();
}

public static class Game
{
    public static void Build()
    {
        Scene.live.Clear();
        Time.timeScale = 1;
        Place<InventoryManager>("inventory").count = 5;
        var ball = new GameObject("ball", "ball");
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<ballbehavior>();
        Place<controller>("controller").ball = ball;
        var popup = new GameObject("popup");
        popup.AddComponent<scoreText>();
        new GameObject("text").AddComponent<TextMeshPro>().transform.SetParent(popup.transform);
        foreach (var score in new[] { 0, 2, 5 })
        {
            var bin = Place<recycle>("bin" + score);
            bin.score = score;
            bin.text = popup;
        }
        Place<beltBehavior>("beltLeft").dir = -1;
        Place<beltBehavior>("beltRight").dir = 1;
        Place<gear>("gear");
        Place<HamerScript>("hammer");
        var circle = Place<LineRendererScript>("circle");
        circle.circleRenderer = circle.gameObject.AddComponent<LineRenderer>();
        var hud = Place<UIDisplay>("hud");
        hud.scoreText = Place<Text>("scoreText");
        hud.endText = Place<Text>("endText");
        hud.win = 10;
    }

    static T Place<T>(string name) where T : Component, new()
    {
        var g = new GameObject(name);
        var c = g.AddComponent<T>();
        Scene.Add(g);
        return c;
    }

    // A or D presses that key; "hit NAME" makes the newest ball touch NAME; "wait S" runs S seconds of
    // 0.02 s frames in real time. One frame runs after each command.
    public static void Run(string line)
    {
        var word = line.Split(' ');
        var arg = word.ElementAtOrDefault(1);
        var ball = GameObject.FindGameObjectsWithTag("ball").LastOrDefault();
        var target = GameObject.Find(arg);
        if (word[0] == "hit" && ball != null && target != null) Scene.Touch(ball, target);
        if (word[0] == "wait" && double.TryParse(arg, out var s))
            for (var i = (int)Math.Round(s / 0.02); i > 0; i--)
            {
                Thread.Sleep(20);
                Scene.Frame(0.02f, KeyCode.None);
            }
        Scene.Frame(0.02f, word[0] == "A" ? KeyCode.A : word[0] == "D" ? KeyCode.D : KeyCode.None);
    }

    public static void Print()
    {
        foreach (var g in Scene.live)
        {
            var t = g.transform;
            var s = $"{g.name} at {At(t.position)} turned {t.rotation.eulerAngles.z:0.##}";
            if (g.GetComponent<Rigidbody2D>() is { } body) s += " moving " + At(body.velocity);
            if (g.GetComponent<LineRenderer>() is { } l) s += $" line of {l.positionCount} from {At(l.GetPosition(0))}";
            var text = g.GetComponent<Text>()?.text ?? t.children.FirstOrDefault()?.GetComponent<TMP_Text>()?.text;
            if (text != null) s += $" \"{text}\"";
            Console.WriteLine(s);
        }
        Console.WriteLine();
    }

    static string At(Vector3 v) => $"({v.x:0.##}, {v.y:0.##})";
}
