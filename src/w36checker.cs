/*
 * Scores the hero passing a checkpoint. On first contact it compares the player's height with the
 * checkpoint's height. A match with isTop adds to isc; a mismatch sets fail. The checkpoint then
 * deactivates itself.
 */
using UnityEngine;

public class w36checker : MonoBehaviour
{
    public bool isTop;
    /// <summary>
    /// These are static, so all checkpoints share them; w36scr resets them when it wakes and on
    /// refresh.
    /// </summary>
    public static bool fail;
    public static int isc = 0;
    public Transform player;
    public bool flag = true;
    
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.name == "hero" && flag)
        {
            // Marks the checkpoint as used, because the stay callback fires repeatedly while the
            // hero overlaps it.
            flag = false;
            // Once fail is set, later checkpoints still deactivate but stop counting.
            if (!fail)
            {
                if (player.position.y > transform.position.y)
                {
                    if (isTop) isc++;
                    else fail = true;
                } else if (!isTop) isc++;
                else fail = true;
            }

            gameObject.SetActive(false);
        }
    }
}
