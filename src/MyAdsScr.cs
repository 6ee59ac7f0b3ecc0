/*
 * The ads, from the boot scene on and kept across scene loads; a second copy removes itself. It
 * sets up the ad service once. A hint ad always ends on the help panel: finished, with the level's
 * help; skipped, with text 71; failed or not ready, with worldScr.sorryHelp's text 70. The
 * interstitial rewards nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MyAdsScr : MonoBehaviour
{
    public static MyAdsScr instance;

    public string gameId;
    public bool testMode;

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        Advertisement.Initialize(gameId, testMode);
    }

    public void showHintAd()
    {
        if (!Advertisement.IsReady("rewardedVideo"))
        {
            hintResult(ShowResult.Failed);
            return;
        }
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = hintResult });
    }

    private void hintResult(ShowResult result)
    {
        worldScr.instance.help.SetActive(true);
        if (result == ShowResult.Finished)
        {
            worldScr.instance.showHelp();
        }
        else if (result == ShowResult.Skipped)
        {
            worldScr.instance.helpText.text = LocScr.getHelpText(71);
        }
        else
        {
            worldScr.instance.sorryHelp();
        }
    }

    public void showAd()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video", new ShowOptions());
        }
    }
}
