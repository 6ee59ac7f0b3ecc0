/*
 * The ads, from the boot scene on and kept across scene loads; a second copy removes itself. It
 * sets up the ad service once. A hint ad is rewarded: finished, the level's help shows; skipped,
 * the help panel shows text 71; failed or not ready, it shows worldScr.sorryHelp's text 70.
 * The interstitial rewards nothing.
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
            worldScr.instance.help.SetActive(true);
            worldScr.instance.sorryHelp();
            return;
        }
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = hintResult });
    }

    private void hintResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            worldScr.instance.showHelp();
        }
        else if (result == ShowResult.Skipped)
        {
            worldScr.instance.help.SetActive(true);
            worldScr.instance.helpText.text = LocScr.getHelpText(71);
        }
        else
        {
            worldScr.instance.help.SetActive(true);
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
