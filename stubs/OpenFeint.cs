// Stand-in for the OpenFeint service (sign-in, leaderboards, achievements) and its bridge component
// "callcs", which the scripts call by name. Nothing goes over the network: the state stays here,
// readable by the host, and each action logs one line. The user is signed out at first.
using System.Collections.Generic;
using UnityEngine;

public class callcs : MonoBehaviour
{
    public static bool signedIn;
    public static int dashboardOpened;
    public static readonly List<KeyValuePair<string, float>> scores = new List<KeyValuePair<string, float>>();
    public static readonly List<int> achievements = new List<int>();

    public bool isUserLoggedIn() => signedIn;

    public void initOF()
    {
        signedIn = true;
        Debug.Log("OpenFeint: signed in");
    }

    public void showOF()
    {
        dashboardOpened++;
        Debug.Log("OpenFeint: dashboard opened");
    }

    public void submitScore(float score, string leaderboard)
    {
        scores.Add(new KeyValuePair<string, float>(leaderboard, score));
        Debug.Log("OpenFeint: score " + score + " sent to " + leaderboard);
    }

    public void unlockAchievement(int id)
    {
        achievements.Add(id);
        Debug.Log("OpenFeint: achievement " + id + " unlocked");
    }
}
