/*
 * The one music player, from the boot scene on and kept across scene loads; a second copy removes
 * itself. Its own AudioSource is the game music, which plays on through the levels; the menu and
 * the last level hand it their own track, which takes its place. menu tells whether the menu's
 * music is the current one. Nothing plays while LocScr.music is 0.
 */
using UnityEngine;

public class musicScr : MonoBehaviour
{
    public static musicScr instance;
    public static bool menu;

    private AudioSource gameMusic;
    private AudioSource current;

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        gameMusic = GetComponent<AudioSource>();
        current = gameMusic;
    }

    public void setMusic(AudioSource aus)
    {
        current = aus;
    }

    public void setGameMusic()
    {
        menu = false;
        current = gameMusic;
    }

    /// <summary>
    /// Plays aus in place of the current music; music already playing goes on without a restart.
    /// </summary>
    public void Play(AudioSource aus)
    {
        if (current != null && current != aus)
        {
            current.Stop();
        }
        current = aus;
        Play();
    }

    public void Play()
    {
        if (LocScr.music == 1 && current != null && !current.isPlaying)
        {
            current.Play();
        }
    }

    public void Stop()
    {
        if (current != null)
        {
            current.Stop();
        }
    }

    public void Play2()
    {
        Play(gameMusic);
    }

    public void Stop2()
    {
        gameMusic.Stop();
    }
}
