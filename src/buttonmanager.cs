/*
 * Handles menu buttons by loading saved progress into static state on start, then loading level,
 * menu, option and shop scenes. Buttons for levels three to nine load their level only when the
 * previous level's unlock flag is set and Life is above zero. With no lives left, they send the
 * player to the shop instead. Life is a static field shared across scenes and read from
 * PlayerPrefs with a default of five.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class buttonmanager : MonoBehaviour
{
    public static int Life;
    void Start()
    {
        // A stored zero, or a missing key, which PlayerPrefs returns as 0, reads as locked, and
        // any other value unlocks.
        unlocklevel.level02comleated = (PlayerPrefs.GetInt("level2unlock") != 0);
        unlocklevel.level03comleated = (PlayerPrefs.GetInt("level3unlock") != 0);
        unlocklevel.level04comleated = (PlayerPrefs.GetInt("level4unlock") != 0);
        unlocklevel.level05comleated = (PlayerPrefs.GetInt("level5unlock") != 0);
        unlocklevel.level06comleated = (PlayerPrefs.GetInt("level6unlock") != 0);
        unlocklevel.level07comleated = (PlayerPrefs.GetInt("level7unlock") != 0);
        unlocklevel.level08comleated = (PlayerPrefs.GetInt("level8unlock") != 0);
        unlocklevel.level09comleated = (PlayerPrefs.GetInt("level9unlock") != 0);
        // The saved coin total goes into the static field on coin and is zero when never saved.
        coin.Coin = PlayerPrefs.GetInt("coin");
        // The default argument gives a fresh install five lives.
        Life = PlayerPrefs.GetInt("life", 5);
    }

    public void Level1()
    {
        SceneManager.LoadScene("Level1");
    }
    /// <summary>
    /// Level 2 needs no unlock flag, only a positive Life.
    /// </summary>
    public void Level2()
    {
        
        
            if (Life > 0)
            {
            Debug.Log(Life);
            SceneManager.LoadScene("Level2");
            // SceneManager.LoadScene takes effect at the end of the frame, so this reload of Life,
            // defaulting to five, still runs after the load is requested.
            Life = PlayerPrefs.GetInt("life", 5);
            }
            else if (Life <= 0)
            {
            Life = PlayerPrefs.GetInt("life");
            Debug.Log(Life);
            SceneManager.LoadScene("shop");
            }
    }
    public void Level3()
    {
        // When the level is locked but lives remain, neither branch runs and the button does
        // nothing; for example, Life 3 with level02comleated false leaves the scene unchanged.
        if (unlocklevel.level02comleated && Life > 0)
        {
            SceneManager.LoadScene("Level3");
        }
        else if (Life <= 0)
        {
            // Unlike in Start, no default is given here, so a missing key reads as 0.
            Life = PlayerPrefs.GetInt("life");
            Debug.Log(Life);
            SceneManager.LoadScene("shop");
        }
    }
    public void Level4()
    {
        if (unlocklevel.level03comleated  && Life > 0)
        {
            SceneManager.LoadScene("Level4");
        }
        else if(Life <= 0)
        {
            Life = PlayerPrefs.GetInt("life");
            Debug.Log(Life);
            SceneManager.LoadScene("shop");
        }
    }
    public void Level5()
    {
        if (unlocklevel.level04comleated  && Life > 0)
        {
            SceneManager.LoadScene("Level5");
        }
        else if (Life <= 0)
        {
            Life = PlayerPrefs.GetInt("life");
            Debug.Log(Life);
            SceneManager.LoadScene("shop");
        }
    }
    public void Level6()
    {
        if (unlocklevel.level05comleated  && Life > 0)
        {
            SceneManager.LoadScene("Level6");
        }
        else if (Life <= 0)
        {
            Life = PlayerPrefs.GetInt("life");
            Debug.Log(Life);
            SceneManager.LoadScene("shop");
        }
    }
    public void Level7()
    {
        
            if (unlocklevel.level06comleated && Life > 0)
            {
                SceneManager.LoadScene("Level7");
            }
            else if (Life <= 0)
            {
            Life = PlayerPrefs.GetInt("life");
            Debug.Log(Life);
            SceneManager.LoadScene("shop");
            }
    }
    public void Level8()
    {
            if (unlocklevel.level07comleated  && Life > 0)
            {
                SceneManager.LoadScene("Level8");
            }
            else if (Life <= 0)
            {
            Life = PlayerPrefs.GetInt("life");
            Debug.Log(Life);
            SceneManager.LoadScene("shop");
            }
    }
    public void Level9()
    {
        if (unlocklevel.level08comleated  && Life > 0)
        {
            SceneManager.LoadScene("Level9");
        }
        else if (Life <= 0)
        {
            Life = PlayerPrefs.GetInt("life");
            Debug.Log(Life);
            SceneManager.LoadScene("shop");
        }
    }
    public void mainmenu()
    {
        SceneManager.LoadScene("menu");
    }
    public void LevelSelect()
    {
        Debug.Log("megnyomtam");
        SceneManager.LoadScene("select level");
    }
    public void Option()
    {
        SceneManager.LoadScene("option");
    }
    public void shop()
    {
        SceneManager.LoadScene("shop");
    }
    public void facebook()
    {
        // Application.OpenURL hands the link to the system's default handler.
        Application.OpenURL("https://www.facebook.com/examplegamestudio");
    }
    public void instagram()
    {
        Application.OpenURL("https://www.instagram.com/examplegamestudio/");
    }
}
