using UnityEngine;

/// <summary>
/// Sends the mini games' scores to their leaderboards.
/// </summary>
public class GPlaySkripta : MonoBehaviour
{
    // One leaderboard per game, by the game numbers Komunikacija uses.
    private string[] leaderboardi = {
        "leaderboard_smash",
        "leaderboard_flappy",
        "leaderboard_spikes",
        "leaderboard_snakes",
        "leaderboard_watch_out",
        "leaderboard_jump",
        "leaderboard_catch_the_food",
        "leaderboard_chicken"
    };

    public void PublishScore(int game, int score)
    {
        string leaderboard = leaderboardi[game];
        Social.ReportScore(score, leaderboard, (bool uspeh) => {
            Debug.Log("Skor " + score + " za " + leaderboard + (uspeh ? " je poslat" : " nije poslat"));
        });
    }
}
