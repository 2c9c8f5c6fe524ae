/*
 * Drains the shared boost meter by one each physics step, sizes the bar to match, and ends the run
 * when the meter runs low.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    public GameObject healthenergybar;
    int ispressing;

    // Use this for initialization
    void Start()
    {
        this.gameObject.GetComponent<Image>().material.color = Color.white;
    }

    void FixedUpdate()
    {
        GlobalVariable.boostmeterposition--; //update the boostmeterposition

        healthenergybar.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, GlobalVariable.boostmeterposition);

        if (GlobalVariable.extraenergycounter > 0)
        {
            GlobalVariable.extraenergycounter--;
        }


        // Example: with extraenergycounter at 25 the meter can sit at 445. The cap then falls by
        // one each step as the extra energy counts down.
        if (GlobalVariable.boostmeterposition >= 420)
        {
            GlobalVariable.boostmeterposition = 420 + GlobalVariable.extraenergycounter;
        }


        // At 54 or below the run ends in the ebar scene.
        if (GlobalVariable.boostmeterposition <= 54)
        {
            SceneManager.LoadScene("ebar");
        }

    }

}
