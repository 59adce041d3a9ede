/*
 * Checks the example's scene flow and the player, camera and boss by typing frames from a fresh
 * title screen and matching the printed line. Play builds a new Program, whose constructor loads
 * scene 0 again, and keeps only the last frame's result. Most tests start with "up", which leaves
 * the title for the tutorial.
 */
using System.Linq;
using Xunit;

// One class, so that no two tests share the engine stand-in's static scene and keys at once.
public class GameTest
{
    // Plays the typed frames from the title screen and returns what the last one printed.
    static string Play(params string[] frames)
    {
        var game = new Program();
        // Earlier results are discarded; with no frames the result is "".
        return frames.Aggregate("", (_, frame) => game.Frame(frame));
    }

    [Fact]
    public void TitleScreenAndMenuButtonStartTheTutorial()
    {
        Assert.Equal("portada -> tutorial1", Play("up"));
        Assert.Equal("portada -> tutorial1", Play("boton"));
    }

    [Fact]
    public void TutorialGoesToTheFirstLevelOrTheWinScreen()
    {
        Assert.EndsWith("-> N1_facil", Play("up", "up"));
        Assert.EndsWith("-> ganar", Play("up", "up left"));
    }

    [Fact]
    public void GameOverRestartsAtTheTutorial() => Assert.Equal("GameOver -> tutorial1", Play("up", "enemigo", "", "up"));

    [Theory]
    [InlineData("up", "N2")]
    [InlineData("left", "N1_facil")]
    [InlineData("right", "N3")]
    public void WinScreenChoosesALevel(string key, string level) => Assert.Equal("ganar -> " + level, Play("up", "up left", key));

    [Fact]
    public void PlayerRunsAndFacesTheWayItGoes()
    {
        // The empty frame stops the player yet keeps facing -1 and Speed 5.
        Assert.Contains("v (-5.00, 0.00) facing -1 Speed 5", Play("up", "right", "left"));
        Assert.Contains("v (0.00, 0.00) facing -1 Speed 5", Play("up", "left", ""));
    }

    [Fact]
    public void JumpsOnlyFromTheFloor()
    {
        Assert.Contains("v (0.00, 0.00) facing 1 Speed 0 Grounded False comprovarSuelo False", Play("up", "-suelo", "space"));
        Assert.Contains("v (0.00, 5.00) facing 1 Speed 0 Grounded True comprovarSuelo True", Play("up", "-suelo", "suelo space"));
    }

    [Fact]
    public void GroundCheckSetsGroundedForTheAnimator()
    {
        Assert.Contains("Grounded True", Play("up", "suelo"));
        Assert.Contains("Grounded False", Play("up", "suelo", "-suelo"));
    }

    [Fact]
    public void EnemyKillsThePlayer() =>
        Assert.Matches(@"v \(0.00, 0.00\).* shown False sound True;.* -> GameOver$", Play("up", "enemigo right", ""));

    [Fact]
    public void CameraFollowsThePlayerWithinItsBounds()
    {
        // One frame at speed 5 moves 0.10; three put the player at 0.30 while the camera holds at
        // its 0.2 bound.
        Assert.Matches(@"player \(0.10, 0.00, 0.00\).* camera \(0.10, 0.00, -10.00\)", Play("up", "right", ""));
        Assert.Contains("camera (0.20, 0.00, -10.00)", Play("up", "right", "right", "right", ""));
    }

    [Fact]
    public void BossTriggerStartsTheEndingForThePlayerOnly()
    {
        Assert.Matches(@"v \(0.00, 0.00\).* shown False .* boss Dynamic BajaPantas True; .* -> tutorial1$", Play("up", "calzones right"));
        // The zen object's trigger leaves the boss kinematic and does not set BajaPantas.
        Assert.EndsWith("boss Kinematic BajaPantas False; legs v (3.00, 0.00) -> GameOver", Play("up", "zen"));
    }

    [Fact]
    public void LegsGetOneImpulseAndTheBossAnimationWins()
    {
        Assert.EndsWith("legs v (3.00, 0.00) -> tutorial1", Play("up", ""));
        // The empty frame is when Frame sends PasarEscena, since BajaPantas was set by the
        // trigger.
        Assert.EndsWith("-> ganar", Play("up", "calzones", ""));
    }
}
