/*
 * Loads the scene that matches GlobalVariable.levelselect when OnButtonPress is called. Values 1
 * to 5 open the level scenes. Value 6 sets havewon and opens the win screen. Any other value
 * leaves the current scene loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonClick : MonoBehaviour
{
    public void OnButtonPress()
    {
        if (GlobalVariable.levelselect == 1)
        {
            SceneManager.LoadScene("Level 1");
        }
        if (GlobalVariable.levelselect == 2)
        {
            SceneManager.LoadScene("Level 2");
        }
        if (GlobalVariable.levelselect == 3)
        {
            SceneManager.LoadScene("Level 3");
        }
        if (GlobalVariable.levelselect == 4)
        {
            SceneManager.LoadScene("Level 4");
        }
        if (GlobalVariable.levelselect == 5)
        {
            SceneManager.LoadScene("Level 5");
        }
        if (GlobalVariable.levelselect == 6)
        {
            GlobalVariable.havewon = 1;
            SceneManager.LoadScene("windemo_screen");
        }
    }
}
