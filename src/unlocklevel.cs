using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Placed in each level: once the level is completed, its flag is set and saved under its
/// "levelNunlock" key, which buttonmanager reads to open the next level.
/// </summary>
public class unlocklevel : MonoBehaviour
{
    public static bool level02comleated;
    public static bool level03comleated;
    public static bool level04comleated;
    public static bool level05comleated;
    public static bool level06comleated;
    public static bool level07comleated;
    public static bool level08comleated;
    public static bool level09comleated;

    void Update()
    {
        if (!movement.gameiscompletad)
        {
            return;
        }
        switch (SceneManager.GetActiveScene().name)
        {
            case "Level2": level02comleated = true; PlayerPrefs.SetInt("level2unlock", 1); break;
            case "Level3": level03comleated = true; PlayerPrefs.SetInt("level3unlock", 1); break;
            case "Level4": level04comleated = true; PlayerPrefs.SetInt("level4unlock", 1); break;
            case "Level5": level05comleated = true; PlayerPrefs.SetInt("level5unlock", 1); break;
            case "Level6": level06comleated = true; PlayerPrefs.SetInt("level6unlock", 1); break;
            case "Level7": level07comleated = true; PlayerPrefs.SetInt("level7unlock", 1); break;
            case "Level8": level08comleated = true; PlayerPrefs.SetInt("level8unlock", 1); break;
            case "Level9": level09comleated = true; PlayerPrefs.SetInt("level9unlock", 1); break;
        }
    }
}
