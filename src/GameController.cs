using UnityEngine;

/// <summary>
/// Sits on the object "GamePlay" and shows what ends a level: the level complete dialog or the animation.
/// </summary>
public class GameController : MonoBehaviour
{
    public GameObject go_LevelCompleteDialog, go_Animation;

    public void ShowLevelCompleteDialog()
    {
        go_LevelCompleteDialog.SetActive(true);
        GameManager.Instance.b_IsDialogOpened = true;
    }

    public void ShowAnimation()
    {
        go_Animation.SetActive(true);
    }
}
