// Build 8: the game-over screen, as the victory screen but StartAgain plays the level again.
public static class GameOver
{
    public static void Build()
    {
        Victory.EndScreen(true);
    }
}
