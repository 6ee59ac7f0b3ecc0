/*
 * Fills its UI Text with localization string id each time the object is enabled, so a panel
 * reopened after a language switch shows the new language.
 */
using UnityEngine;
using UnityEngine.UI;

public class uiTextLoc : MonoBehaviour
{
    public int id;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnEnable()
    {
        GetComponent<Text>().text = LocScr.getText(id);
    }
}
