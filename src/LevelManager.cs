/*
 * Places the player and a destination marker for whichever level number other code writes into the
 * static levelNumber. Each frame, Update compares levelNumber with 1 to 12. On a match it moves
 * player onto a named start object found in the scene, instantiates prefab at a named landing
 * object and renames the copy. It then copies the level into the static sceneNumber and sets
 * levelNumber to -1, so each request is handled in a single frame. Because both numbers are
 * static, every LevelManager instance and any caller share them, and setScene and getScene read
 * and write sceneNumber directly.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public GameObject LandingPrefab;
    public GameObject startingPrefab;
    GameObject instan;
    GameObject landingPrefab1;
    GameObject startingPrefab1;
    /// <summary>
    /// Any value outside 1 to 12 makes Update do nothing, including the default 0 and the -1
    /// written after each branch.
    /// </summary>
    public static int levelNumber;
    /// <summary>
    /// Holds the last level Update placed, or whatever setScene last wrote, so the two writers can
    /// overwrite each other.
    /// </summary>
    public static int sceneNumber;
    protected int loadScenePoint = 0;
    protected string nextPointname;
    public GameObject prefab;
    public GameObject player;
    public GameObject player1;
    public GameObject arrowDisble;
    public GameObject playerIns;
    public GameObject playername;
    /// <summary>
    /// Reassigned by every branch, so after level 12 it refers only to the point9 copy.
    /// </summary>
    public GameObject nextPointName;
    private GameObject NextPoint;
    void Start()
    {
        // Writes the key Level1 as 1 on every Start, replacing any stored value.
        PlayerPrefs.SetInt("Level1", 1);
    }

    void Update()
    {
        // Level 1 is the one case whose start object has no index suffix. Levels 2 to 10 use
        // startPoint(N-1) and landingPoint(N-1): levelNumber 3 finds startPoint2, spawns the
        // marker at landingPoint2, names it point3 and sets sceneNumber to 3.
        if (levelNumber == 1)
        {
            // GameObject.Find only finds active objects and returns null when none matches, so the
            // scene must contain these names or the next line throws.
            player1 = GameObject.Find("startPoint");
            player.transform.position = player1.transform.position;
            
            NextPoint = GameObject.Find("landingPoint0");
            // The copy takes both the position and the rotation of the landing object.
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point1";

            sceneNumber = 1;
            // Resetting to -1 stops this branch from running again next frame and spawning another
            // marker.
            levelNumber = -1;
        }
        if (levelNumber == 2)
        {
            player1 = GameObject.Find("startPoint1");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint1");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point2";

            sceneNumber = 2;
            levelNumber = -1;
        }
        if (levelNumber == 3)
        {
            player1 = GameObject.Find("startPoint2");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint2");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point3";

            sceneNumber = 3;
            levelNumber = -1;
        }
        if (levelNumber == 4)
        {
            player1 = GameObject.Find("startPoint3");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint3");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point4";

            sceneNumber = 4;
            levelNumber = -1;
        }
        if (levelNumber == 5)
        {
            player1 = GameObject.Find("startPoint4");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint4");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point5";

            sceneNumber = 5;
            levelNumber = -1;
        }
        if (levelNumber == 6)
        {
            player1 = GameObject.Find("startPoint5");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint5");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point6";

            sceneNumber = 6;
            levelNumber = -1;
        }
        if (levelNumber == 7)
        {
            player1 = GameObject.Find("startPoint6");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint6");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point7";

            sceneNumber = 7;
            levelNumber = -1;
        }
        if (levelNumber == 8)
        {
            player1 = GameObject.Find("startPoint7");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint7");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point8";

            sceneNumber = 8;
            levelNumber = -1;
        }
        if (levelNumber == 9)
        {
            player1 = GameObject.Find("startPoint8");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint8");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point9";

            sceneNumber = 9;
            levelNumber = -1;
        }
        if (levelNumber == 10)
        {
            player1 = GameObject.Find("startPoint9");
            player.transform.position = player1.transform.position;
            NextPoint = GameObject.Find("landingPoint9");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point10";

            sceneNumber = 10;
            levelNumber = -1;
        }
        if (levelNumber == 11)
        {
            // Level 11 starts on the previous landing object, landingPoint10, rather than on a
            // startPoint object.
            player1 = GameObject.Find("landingPoint10");
            player.transform.position = player1.transform.position;
            // The marker goes on landingPoint11, where level 12 then starts.
            NextPoint = GameObject.Find("landingPoint11");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point11";
            sceneNumber = 11;
            levelNumber = -1;
        }
        if (levelNumber == 12)
        {
            player1 = GameObject.Find("landingPoint11");
            player.transform.position = player1.transform.position;

            // Level 12 places two markers, reusing the landing objects of levels 5 and 10 and the
            // names point4 and point9.
            NextPoint = GameObject.Find("landingPoint4");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point4";
            NextPoint = GameObject.Find("landingPoint9");
            nextPointName = Instantiate(prefab, NextPoint.transform.position, NextPoint.transform.rotation);
            nextPointName.name = "point9";
            // arrowDisble must be assigned in the Inspector, and this branch is the only place it
            // is hidden.
            arrowDisble.SetActive(false);
            sceneNumber = 12;
            levelNumber = -1;
        }
    }

    public void setScene(int num)
    {
        // Writes the shared static value, so every instance's getScene sees it, and Update
        // replaces it when it next handles a level.
        sceneNumber = num;
    }

    public int getScene()
    {
        return sceneNumber;
    }
}
