// The start: plays the engine's part.
using System;
using UnityEngine;

public class Program {
    public static void Main() {
        // Setting a level before the first frame makes Frame clear the scene, call Build with it,
        // then send Awake and Start to the new objects.
        Engine.level = "SpiderStart";
        Engine.Frame(Build);
        // Each input line is one frame: "click x y" presses the mouse there, "show" prints every
        // object's place, turn and hidden state, "hit a b" and "enter a b" message both objects,
        // and any other line, even an empty one, just runs a frame.
        for (string line; (line = Console.ReadLine()) != null;) {
            var w = line.Split(' ');
            Input.down = w[0] == "click";
            if (Input.down)
                Input.mousePosition = new(float.Parse(w[1]), float.Parse(w[2]), 0);
            if (w[0] == "show")
                foreach (var go in GameObject.scene)
                    Console.WriteLine($"{go.name} at {go.transform.position} turned {go.transform.rotation.degrees}"
                        + (((Behaviour)go.renderer ?? go.guiText)?.enabled == false ? " hidden" : ""));
            // With i at 1 and then 2, "hit A B" sends A a Collision with B and then B one with A;
            // "enter" passes the other object's collider instead.
            for (int i = 1; w[0] is "hit" or "enter" && i < 3; i++)
                GameObject.Find(w[i]).SendMessage(w[0] == "hit" ? "OnCollisionEnter" : "OnTriggerEnter",
                    w[0] == "hit" ? new Collision(GameObject.Find(w[3 - i])) : GameObject.Find(w[3 - i]).collider);
            Engine.Frame(Build);
        }
    }

    static Behaviour Make(string name, float x, float y, params Type[] types) {
        var go = new GameObject(name) { transform = { position = new(x, y, 0) } };
        return (Behaviour)Array.ConvertAll(types, go.AddComponent)[^1];
    }

    static void Build(string level) {
        var menu = (TextureButtonProcess)Make("Main Camera", 0, 0, typeof(Camera), typeof(TextureButtonProcess));
        if (level == "SpiderStart") {
            menu.imageArray = Array.ConvertAll(new[] { "slide1", "slide2", "slide3" }, slide => new Texture { name = slide });
            var y = 600;
            foreach (var name in new[] { "button_Start", "button_Score", "button_tutorial", "button_exit", "button_back" })
                Make(name, 400, y -= 100, typeof(Collider), typeof(Renderer)).enabled = name != "button_back";
            Make("ScoreBoard", 0, 0, typeof(Renderer)).enabled = false;
            Make("BestScore", 0, 0, typeof(GUIText)).enabled = false;
            return;
        }
        Make("Score", 0, 0, typeof(Score));
        Make("button_replay", 700, 500, typeof(Renderer), typeof(Collider));
        var web = Make("MeshBullet", 0, 0, typeof(Collider), typeof(Destroy), typeof(Rigidbody2D), typeof(Animator));
        // Out of the scene, the web gets no frame messages and serves only as the template behind
        // the spider's rocketPrefab.
        GameObject.scene.Remove(web.gameObject);
        web.enabled = false;
        var spider = (shot)Make("Spider", 400, 0, typeof(Animator), typeof(shot));
        spider.rocketPrefab = web.rigidbody2D;
        spider.barrelEnd = spider.transform;
        Make("Fly", 0, 0, typeof(Animator), typeof(Rigidbody), typeof(Collider), typeof(moveFast));
        ((objectRotation)Make("TurnTop", 0, 0, typeof(objectRotation))).isTop = true;
        ((objectRotation)Make("TurnBottom", 0, 0, typeof(objectRotation))).isBottom = true;
        Make("Turn", 0, 0, typeof(objectRotation));
    }
}
