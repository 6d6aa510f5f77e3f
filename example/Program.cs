using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does the engine's part for the game's scripts. It builds in code the objects that they
/// look up, runs a frame, then drives the truck into each goal named after the level:
/// dotnet run --project example -- LEVEL [GOAL...]
/// </summary>
public static class Program
{
    // Every object that ArrowHandler aims at or GameWin takes as a goal, and each level's object.
    static readonly string[] Names =
    {
        "Collider1", "Collider2", "Collider3", "Collider4", "Collider5", "Collider6", "Collider7", "Collider8", "Collider9",
        "Collider11", "Collider13", "Collider14", "Collider15", "Collider16", "Collider17", "Collider71", "Collider81",
        "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8",
    };
    static readonly string[] Goals = { "Collider1", "Collider2", "Collider3", "Collider4", "Collider5", "Collider6", "Collider7", "Collider8", "Collider71", "Collider81" };
    static GameObject[] targets;

    public static void Main(string[] args)
    {
        GameObject truck = Build(int.Parse(args[0]));
        Frame(truck);
        foreach (string goal in args.Skip(1))
        {
            if (GameObject.Find(goal)?.GetComponent<Collider>() is not Collider collider)
            {
                Console.WriteLine(goal + " is no active goal");
                continue;
            }
            truck.GetComponent<GameWin>().OnTriggerEnter(collider);
            Frame(truck);
            GameController controller = GameObject.Find("GamePlay").GetComponent<GameController>();
            Console.WriteLine($"{goal}: gamewin {GameManager.Instance.gamewin}, dialog shown {controller.go_LevelCompleteDialog.activeSelf}, " +
                $"animation shown {controller.go_Animation.activeSelf}, truck stopped {truck.GetComponent<Rigidbody>().isKinematic}");
        }
    }

    // A new scene for the level: each object at a way of its own from the truck, which stands at the origin.
    public static GameObject Build(int level)
    {
        SceneManager.LoadScene("Game");
        targets = Names.Select(name => new GameObject(name)).ToArray();
        for (int n = 0; n < targets.Length; n++)
        {
            targets[n].transform.position = new Vector3(n + 1, 1, 0);
            if (Goals.Contains(targets[n].name))
            {
                targets[n].tag = "MissionCollider";
                targets[n].AddComponent<Collider>();
            }
        }

        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.i_GameMode = 1;
        manager.b_IsTimeEnable = true;
        manager.i_CurrentLevel = level;
        manager.go_Level1 = GameObject.Find("Level1");
        manager.go_Level2 = GameObject.Find("Level2");
        manager.go_Level3 = GameObject.Find("Level3");
        manager.go_Level4 = GameObject.Find("Level4");
        manager.go_Level5 = GameObject.Find("Level5");
        manager.go_Level6 = GameObject.Find("Level6");
        manager.go_Level7 = GameObject.Find("Level7");
        // Level 7's second goal shows only once its first is reached.
        manager.go_Level71 = GameObject.Find("Collider71");
        manager.go_Level71.SetActive(false);
        manager.go_Level81 = GameObject.Find("Collider81");

        GameController controller = new GameObject("GamePlay").AddComponent<GameController>();
        controller.go_LevelCompleteDialog = new GameObject("LevelCompleteDialog");
        controller.go_LevelCompleteDialog.SetActive(false);
        controller.go_Animation = new GameObject("Animation");
        controller.go_Animation.SetActive(false);

        GameObject truck = new GameObject("Model_Trucks_Flatbed");
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<ArrowHandler>().arrow = new GameObject("Arrow");
        truck.AddComponent<GameWin>();
        return truck;
    }

    // One frame: the engine calls Update of each enabled script, then the arrow's way is printed.
    public static void Frame(GameObject truck)
    {
        foreach (MonoBehaviour script in new MonoBehaviour[] { truck.GetComponent<ArrowHandler>(), truck.GetComponent<GameWin>() })
        {
            if (script.enabled)
            {
                script.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
            }
        }
        Console.WriteLine($"Arrow faces {Faced(truck) ?? "no target"} {truck.GetComponent<ArrowHandler>().arrow.transform.forward}");
    }

    // The object that the truck's arrow faces, if any.
    public static string Faced(GameObject truck)
    {
        Transform arrow = truck.GetComponent<ArrowHandler>().arrow.transform;
        return targets.FirstOrDefault(target => (target.transform.position - arrow.position).normalized == arrow.forward)?.name;
    }
}
