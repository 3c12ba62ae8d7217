/*
 * Feeds scripted console input to Program.Main and checks the printed text against regular
 * expressions. Main returns at end of input but leaves its scene and static state behind, so the
 * fact test reads Score.Instance and the Fly object afterward and drives more frames by hand.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
    const string Play = "click 400 500\n\n", Shot = Play + "click 300 100\n";

    [Theory]
    [InlineData("click 0 0\nclick 400 200\nclick 400 500", "^Quit\nLoadLevel SpiderPlay\n$")]
    [InlineData("click 400 400\nshow\nclick 400 100", "(hidden\n.*){4}back(.* 0\n){3}LoadLevel SpiderStart")]
    [InlineData("click 400 300\nclick 0 0\nclick 0 0\n\n", "^DrawTexture slide1\nDrawTexture slide2\nDrawTexture slide3\nLoadLevel SpiderStart\n$")]
    [InlineData(Play + "click 700 500", "^LoadLevel SpiderPlay\nLoadLevel SpiderPlay")]
    [InlineData(Shot + "show", @"isShot True\n.*trigger Shot\nx: 143 y: 100 z: 0\n.* force \(143, 100\)(.*\n)*.*Clone.* \(400, 0, 0\)")]
    [InlineData(Shot + "hit MeshBullet(Clone) Fly\nshow\n\nshow", @"Webhit\n(.*\n)*(Fly at \(0, 0, -0.39999998\))(.*\n)*\2(.*\n)*MeshBullet")]
    [InlineData(Play + "enter TurnTop Fly\nshow\nenter TurnBottom Fly\nenter Turn Fly\nshow", @"Fly.* turned 200\n(.*\n)*Fly.* turned -?([1-4]\d|50)\b")]
    public void JobPrints(string input, string printed) {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(input));
        Program.Main();
        Assert.Matches(printed, output + "");
    }

    [Fact]
    public void FlyStandsWhilePausedOrOverAndTheWebGoesInTwoSeconds() {
        // An empty pattern matches any output, so this call only plays up to a hit between the
        // spider and the fly.
        JobPrints(Shot + "hit Spider Fly", "");
        var fly = GameObject.Find("Fly");
        foreach (var flag in new[] { 1, 2, 0 }) {
            Score.Instance.isGamePause = flag == 1;
            Score.Instance.isGameOVer = flag == 2;
            var z = fly.transform.position.z;
            // A null builder works only while no level load is pending, since Frame calls it
            // whenever Engine.level is set.
            Engine.Frame(null);
            var stands = flag > 0;
            Assert.Equal((stands, stands, stands), (z == fly.transform.position.z, !fly.GetComponent<Animator>().enabled, fly.rigidbody.isKinematic));
        }
        // With the three frames above, 101 frames of 0.02 seconds pass, just over the two seconds
        // the test's name gives.
        for (int i = 0; i < 98; i++)
            Engine.Frame(null);
        Assert.Null(GameObject.Find("MeshBullet(Clone)"));
    }
}
