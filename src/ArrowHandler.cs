/*
 * Each frame, while game mode 1 is active, the arrow is visible and the manager's time flag is
 * set, this turns the scene object named "Arrow" to face a target object. The current level picks
 * the target, and for levels 5, 7, 8 and 9 a further manager value picks it too. Targets are
 * looked up by name with GameObject.Find on every frame, so the scene objects must carry exactly
 * these names. All state is read from the GameManager.Instance singleton, and nothing is written
 * back.
 */
using UnityEngine;

public class ArrowHandler : MonoBehaviour {



	/// <summary>
	/// The active state of this reference gates the aiming, but the rotation goes to whichever
	/// object GameObject.Find("Arrow") returns, which need not be this one.
	/// </summary>
	public GameObject arrow;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		// When either condition fails, the arrow keeps its last orientation.
		if(GameManager.Instance.i_GameMode == 1 && arrow.activeSelf)
		{
			Debug.Log("999");

			if(GameManager.Instance.b_IsTimeEnable)
			{
				Debug.Log("888");

				// A level outside 1 to 10 matches no case, so the arrow is left unchanged.
				switch(GameManager.Instance.i_CurrentLevel)
				{

				case 1:
					Debug.Log("inside the level1");
					GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider1").transform);
					break;
				case 2:
					GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider2").transform);
					break;
				case 3:
					GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level3").transform);
					break;
				case 4:
					GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level4").transform);
					break;
				case 5:

					// In level 5 the ARROW flag switches the target from Level5 to Collider9.
					if(!GameManager.Instance.ARROW)
					{
						print("First Position");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level5").transform);
					}
					else
					{
						Debug.Log("7777");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider9").transform);
					}
					break;
				case 6:
					GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level6").transform);
					break;
				case 7:

					// The value of i_CurrentStage selects the target. Any value other than 1 or 2 aims at
					// Collider11.
					if(GameManager.Instance.i_CurrentStage == 1)
					{
						print("First Position");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level7").transform);
					}
					else if(GameManager.Instance.i_CurrentStage == 2)
					{
						Debug.Log("7777");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider71").transform);
					}
					else
					{
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider11").transform);
					}
					break;
				case 8:

					// Stage 1 aims at Level8, and any other stage, such as 0 or 3, aims at
					// Collider81.
					if(GameManager.Instance.i_CurrentStage == 1)
					{
						print("First Position");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level8").transform);

					}
					else
					{
						Debug.Log("000");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider81").transform);
					}
					break;
				case 9:

					// Stages 1, 2 and 3 map to Collider13, Collider14 and Collider15, and any
					// other value falls through to Collider16.
					if(GameManager.Instance.i_CurrentStage == 1)
					{
						print("First Position");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider13").transform);

					}
					else if(GameManager.Instance.i_CurrentStage == 2)
					{
						Debug.Log("000");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider14").transform);
						
					}
					else if(GameManager.Instance.i_CurrentStage == 3)
					{
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider15").transform);
					}
					else
					{
						Debug.Log("0001");
						GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider16").transform);
					}

					break;
				case 10:
					Debug.Log("bbbb");
					GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Collider17").transform);
					break;
					

				}
			}
		}
	}

}
