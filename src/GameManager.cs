using UnityEngine;

/// <summary>
/// The game's state, shared by its scripts through Instance.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public int i_GameMode, i_CurrentLevel;
    // The stage of the current level, from 1, the first.
    public int i_CurrentStage = 1;
    public bool b_IsTimeEnable, b_IsDialogOpened, ARROW, gamewin, gameover;
    public GameObject go_Level1, go_Level2, go_Level3, go_Level4, go_Level5, go_Level6, go_Level7, go_Level71, go_Level81;

    void Awake()
    {
        Instance = this;
    }
}
