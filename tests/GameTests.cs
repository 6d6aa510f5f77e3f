/*
 * Runs the game's scripts on the scene that Program.Build makes. Each test builds a level and
 * sometimes changes GameManager fields first. It then runs a frame with Program.Frame, or reaches
 * a goal through Enter, and checks the faced target, the manager's flags, the controller's dialog
 * and animation, and the truck's Rigidbody. Build must come first in every test: it clears the
 * shared scene list, sets truck and replaces GameManager.Instance.
 */
using UnityEngine;
using Xunit;

// The game's scripts on the scene that the start builds, with frames and goals driven as the engine would.
public class GameTests
{
    GameObject truck;

    /// <summary>
    /// LoadScene empties the scene before any object is made, so no object from an earlier test can
    /// be found. Instance points at the new manager because AddComponent runs Awake at once.
    /// </summary>
    GameManager Build(int level)
    {
        truck = Program.Build(level);
        return GameManager.Instance;
    }

    /// <summary>
    /// GameObject.Find skips inactive objects, so a goal that is still hidden, such as Collider71
    /// before level 7's first goal, gives null here and the call throws.
    /// </summary>
    void Enter(string goal) => truck.GetComponent<GameWin>().OnTriggerEnter(GameObject.Find(goal).GetComponent<Collider>());

    /// <summary>
    /// Looked up on each use, since every Build makes a new GamePlay object.
    /// </summary>
    GameController Controller => GameObject.Find("GamePlay").GetComponent<GameController>();

    [Theory]
    [InlineData(1, "Collider1")]
    [InlineData(2, "Collider2")]
    [InlineData(3, "Level3")]
    [InlineData(4, "Level4")]
    [InlineData(5, "Level5")]
    [InlineData(6, "Level6")]
    [InlineData(7, "Level7")]
    [InlineData(8, "Level8")]
    [InlineData(9, "Collider13")]
    [InlineData(10, "Collider17")]
    public void AfterAFrameTheArrowFacesTheCurrentLevelsTarget(int level, string target)
    {
        Build(level);
        Program.Frame(truck);
        // Target n stands at (n + 1, 1, 0) and the arrow at the origin, so Collider1 is matched
        // only when forward is exactly (0.7071, 0.7071, 0), the same normalized value that LookAt
        // computes.
        Assert.Equal(target, Program.Faced(truck));
    }

    [Theory]
    [InlineData(5, 1, true, "Collider9")]
    [InlineData(7, 3, false, "Collider11")]
    [InlineData(8, 2, false, "Collider81")]
    [InlineData(9, 2, false, "Collider14")]
    [InlineData(9, 3, false, "Collider15")]
    [InlineData(9, 4, false, "Collider16")]
    public void LaterStagesAimAtTheirOwnTargets(int level, int stage, bool arrowFlag, string target)
    {
        GameManager manager = Build(level);
        // Stage and flag are set after Build but before the frame, so the frame's Update reads
        // them.
        manager.i_CurrentStage = stage;
        manager.ARROW = arrowFlag;
        Program.Frame(truck);
        Assert.Equal(target, Program.Faced(truck));
    }

    [Theory]
    [InlineData(2, true, true, 1)]
    [InlineData(1, false, true, 1)]
    [InlineData(1, true, false, 1)]
    [InlineData(1, true, true, 11)]
    public void TheArrowStaysPutOutsideGameModeOneWithTheTimerOffWhenHiddenOrPastLevelTen(int mode, bool timer, bool arrowShown, int level)
    {
        GameManager manager = Build(level);
        manager.i_GameMode = mode;
        manager.b_IsTimeEnable = timer;
        truck.GetComponent<ArrowHandler>().arrow.SetActive(arrowShown);
        Program.Frame(truck);
        // An arrow that never turns keeps forward (0, 0, 1), and every target's direction has z 0,
        // so Faced gives null.
        Assert.Null(Program.Faced(truck));
    }

    [Theory]
    [InlineData(1, "Collider1", "Level1")]
    [InlineData(2, "Collider2", "Level2")]
    [InlineData(4, "Collider4", "Level4")]
    [InlineData(5, "Collider5", "Level5")]
    [InlineData(6, "Collider6", "Level6")]
    [InlineData(8, "Collider81", "Collider81")]
    public void TheCurrentLevelsGoalCompletesIt(int level, string goal, string levelObject)
    {
        GameManager manager = Build(level);
        // Kept before Enter, because Find cannot reach the object once it is hidden.
        GameObject shown = GameObject.Find(levelObject);
        Enter(goal);
        Assert.True(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.True(manager.gamewin);
        Assert.True(Controller.go_LevelCompleteDialog.activeSelf);
        Assert.True(manager.b_IsDialogOpened);
        Assert.False(shown.activeSelf);
    }

    [Fact]
    public void AnotherLevelsGoalIsIgnored()
    {
        GameManager manager = Build(1);
        Enter("Collider2");
        Assert.False(manager.gamewin);
        Assert.False(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.False(Controller.go_LevelCompleteDialog.activeSelf);
        Assert.True(manager.go_Level1.activeSelf);
        Assert.True(truck.GetComponent<ArrowHandler>().enabled);
    }

    [Fact]
    public void AfterAGameOverNoDialogOpensAndTheLevelStaysShown()
    {
        GameManager manager = Build(1);
        manager.gameover = true;
        manager.b_IsDialogOpened = true;
        Enter("Collider1");
        Assert.True(manager.gamewin);
        Assert.False(manager.b_IsDialogOpened);
        Assert.False(Controller.go_LevelCompleteDialog.activeSelf);
        Assert.True(manager.go_Level1.activeSelf);
    }

    [Fact]
    public void LevelSevensFirstGoalOpensTheSecondStageWhoseGoalCompletesIt()
    {
        GameManager manager = Build(7);
        // Turned off first, so the later check shows that the goal turns the timer back on.
        manager.b_IsTimeEnable = false;
        Enter("Collider7");
        Assert.Equal(2, manager.i_CurrentStage);
        Assert.True(manager.b_IsTimeEnable);
        Assert.True(truck.GetComponent<ArrowHandler>().enabled);
        Assert.False(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.False(manager.gamewin);
        Assert.False(manager.go_Level7.activeSelf);
        Assert.True(manager.go_Level71.activeSelf);
        // Collider71 is active now, so the frame can aim at it and Find can reach it.
        Program.Frame(truck);
        Assert.Equal("Collider71", Program.Faced(truck));
        Enter("Collider71");
        Assert.True(manager.gamewin);
        Assert.True(Controller.go_LevelCompleteDialog.activeSelf);
        Assert.False(manager.go_Level71.activeSelf);
    }

    [Theory]
    [InlineData(3, "Collider3", true)]
    [InlineData(8, "Collider8", false)]
    public void LevelThreesGoalAndLevelEightsFirstGoalShowTheAnimation(int level, string goal, bool win)
    {
        GameManager manager = Build(level);
        Enter(goal);
        Assert.True(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.True(Controller.go_Animation.activeSelf);
        Assert.False(Controller.go_LevelCompleteDialog.activeSelf);
        Assert.Equal(win, manager.gamewin);
        // go_Level3 is the object Level3, which only the level 3 win is expected to hide.
        Assert.Equal(!win, manager.go_Level3.activeSelf);
    }
}
