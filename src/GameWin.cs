/*
 * Ends or advances a level when the player's truck touches that level's goal trigger. Unity calls
 * OnTriggerEnter, which reads and writes the shared GameManager singleton and acts only on a
 * MissionCollider whose name matches i_CurrentLevel. A matching goal freezes the truck's Rigidbody
 * and sets gamewin. Unless gameover is already set, it then asks the GameController on the
 * GamePlay object for a dialog or animation and hides that level's goal object. Level 7's first
 * goal instead starts a second stage, and level 8 has two goals.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameWin : MonoBehaviour
{
    void Start()
    {
           
    }

    void Update()
    {

    }
    /// <summary>
    /// Unity calls this when another collider enters a trigger on this object. Every result is a
    /// side effect on GameManager, the truck and the scene.
    /// </summary>
    public void OnTriggerEnter(Collider collision)
    {
        Debug.Log("BEFORE CONDITIOn" + collision.name);

        // Cleared on every entry, before the tag is checked, so even a non-mission collider resets
        // the dialog flag.
        GameManager.Instance.b_IsDialogOpened = false;       
        // Any other tag leaves the rest of the method untouched.
        if (collision.tag == "MissionCollider")
        {
            Debug.Log("222");
            // The arrow is switched off for every MissionCollider; a goal that matches no branch
            // below gives it back its state, and the Collider7 branch turns it back on.
            bool b_ArrowEnabled = GameObject.Find("Model_Trucks_Flatbed").GetComponent<ArrowHandler>().enabled;
            // GameObject.Find returns null when no object has this name, so the GetComponent call
            // here and in each branch would throw.
            GameObject.Find("Model_Trucks_Flatbed").GetComponent<ArrowHandler>().enabled = false;

            // Both the collider name and the level must match. For example, Collider2 entered
            // while i_CurrentLevel is 1 falls through to the final else.
            if (collision.name == "Collider1" && (GameManager.Instance.i_CurrentLevel == 1))

            {
                // A kinematic Rigidbody is no longer moved by physics, so the truck stops where it
                // reached the goal.
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                GameManager.Instance.gamewin = true;
                // With gameover already set, gamewin still becomes true, but no dialog appears and
                // the goal object stays active.
                if (GameManager.Instance.gameover)
                {

                }
                else
                {
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    GameManager.Instance.go_Level1.SetActive(false);
                }

            }

            else if (collision.name == "Collider2" && (GameManager.Instance.i_CurrentLevel == 2))
            {
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;


                GameManager.Instance.gamewin = true;
                if (GameManager.Instance.gameover)
                {

                }
                else
                {
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    GameManager.Instance.go_Level2.SetActive(false);
                }

            }

            else if (collision.name == "Collider3" && (GameManager.Instance.i_CurrentLevel == 3))
            {
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                GameManager.Instance.gamewin = true;
                if (GameManager.Instance.gameover)
                {

                }
                else
                {
                    // Level 3 plays an animation through GameController instead of showing the
                    // level-complete dialog.
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowAnimation();
                    GameManager.Instance.go_Level3.SetActive(false);
                }

            }
            else if (collision.name == "Collider4" && (GameManager.Instance.i_CurrentLevel == 4))
            {
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                GameManager.Instance.gamewin = true;
                if (GameManager.Instance.gameover)
                {

                }
                else
                {
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    GameManager.Instance.go_Level4.SetActive(false);
                }

            }
            else if (collision.name == "Collider5" && (GameManager.Instance.i_CurrentLevel == 5))
            {
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;

                GameManager.Instance.gamewin = true;
                if (GameManager.Instance.gameover)
                {

                }
                else
                {
               
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    GameManager.Instance.go_Level5.SetActive(false);
                }

            }
            else if (collision.name == "Collider6" && (GameManager.Instance.i_CurrentLevel == 6))
            {
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                GameManager.Instance.gamewin = true;
                if (GameManager.Instance.gameover)
                {

                }
                else
                {
                  
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    GameManager.Instance.go_Level6.SetActive(false);
                }
            }

            else if (collision.name == "Collider7" && (GameManager.Instance.i_CurrentLevel == 7))
            {
                // This freeze is undone at the end of the branch, so the truck keeps moving into
                // the second stage.
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;



                // gamewin is not set here. Level 7 is finished only through Collider71, which
                // requires go_Level71, switched on at the end of this branch.
                GameManager.Instance.i_CurrentStage = 2;
                GameManager.Instance.b_IsTimeEnable = true;
                // This is the one branch that turns the arrow back on after the disable above.
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<ArrowHandler>().enabled = true;
                GameManager.Instance.go_Level7.SetActive(false);
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
                GameManager.Instance.go_Level71.SetActive(true);

            }


            else if (collision.name == "Collider71" && (GameManager.Instance.i_CurrentLevel == 7))
            {
                // This is the second goal of level 7, reached after the Collider7 branch has
                // activated go_Level71.
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                GameManager.Instance.gamewin = true;
                if (GameManager.Instance.gameover)
                {

                }
                else
                {
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    GameManager.Instance.go_Level71.SetActive(false);
                }

            }
            else if (collision.name == "Collider8" && (GameManager.Instance.i_CurrentLevel == 8))
            {
                // Unlike the other goals, this sets neither gamewin nor hides an object, and the
                // arrow stays disabled.
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;

                GameObject.Find("GamePlay").GetComponent<GameController>().ShowAnimation();

            }
            else if (collision.name == "Collider81" && (GameManager.Instance.i_CurrentLevel == 8))
            {
                // This is level 8's second goal, the one that sets gamewin and shows the
                // level-complete dialog.
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                GameManager.Instance.gamewin = true;
                if (GameManager.Instance.gameover)
                {

                }
                else
                {
                  
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    GameManager.Instance.go_Level81.SetActive(false);
                }

            }
            else
            {
                // A mission collider for another level, or an unknown name, gives the arrow back
                // the state saved before it was disabled.
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<ArrowHandler>().enabled = b_ArrowEnabled;
            }

        }
    }
}
