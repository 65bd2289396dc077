/*
 * Handles the title screen: Awake starts the background music before any Start runs, starting the
 * game or credits stops it, and how-to-play keeps it alive.
 */
using UnityEngine;
public class Opening : MonoBehaviour
{

    public GameObject BackgroundMusic;
    public GameObject start;
    public GameObject howtoplay;
    public GameObject quit;
    public GameObject opening;
    public GameObject credit1;
    public GameObject main;
    
    public GameObject btn1;
    public GameObject btn2;
    public AudioSource backmusic;

    void Start()
    {

    }
    void Update()
    {

    }

    private void Awake()
    {
       
        backmusic = BackgroundMusic.GetComponent<AudioSource>();

        backmusic.Play();
    }





    public void startgame()
    {
        backmusic.Stop();
        opening.SetActive(false);
        main.SetActive(true);
    }
    public void howToplay()
    {
        // Marks the music object to survive scene loads; the music isn't stopped here, so it keeps
        // playing on the how-to-play panel.
        DontDestroyOnLoad(BackgroundMusic);
        opening.SetActive(false);
        howtoplay.SetActive(true);
    }
    public void credit()
    {
        backmusic.Stop();
        opening.SetActive(false);
        credit1.SetActive(true);
    }
    public void quitgame()
    {
        Application.Quit();
    }
}
