using UnityEngine;

/// <summary>
/// The spawner of an enemy zone: while the player is inside (movement keeps the flag true), an
/// enemy appears at its place every interval seconds.
/// </summary>
public class enemyspwan : MonoBehaviour
{
    public static bool enemyspwanactivator;

    public GameObject enemy;
    public float interval = 3;
    float time;

    void Update()
    {
        if (enemyspwanactivator)
        {
            time += Time.deltaTime;
            if (time > interval)
            {
                time = 0;
                Instantiate(enemy, transform.position, transform.rotation);
            }
        }
    }
}
