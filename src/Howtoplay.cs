/*
 * Button handler that shows the title panel again and hides the how-to-play panel.
 */
using UnityEngine;

public class Howtoplay : MonoBehaviour
{
    public GameObject title;
    public GameObject howtoplay;
    void Start()
    {

    }


    void Update()
    {
    }

    public void backtotitle()
    {
        title.SetActive(true);
        howtoplay.SetActive(false);
    }

}
