/*
 * Holds the game-over and pause flags, reachable through the instance that last awoke.
 */
using UnityEngine;

public class Score : MonoBehaviour {
    public static Score Instance;
    public bool isGameOVer;
    public bool isGamePause;

    void Awake () {
        Instance = this;
    }
}
