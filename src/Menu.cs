/*
 * Runs the main menu. Start makes sure the saved preference keys exist, then slides four menu
 * buttons in from the left one after another using LeanTween rectangles. OnGUI draws the buttons
 * at the rectangles' animated positions. Play loads scene 1, Share messages an object named
 * "shares", and the fourth button opens an external store page. Help shows a full-screen overlay,
 * and tapping it reloads scene 0. Escape toggles a quit flag, which Update then uses to exit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
    public Texture2D texTitle;
    public Texture2D texPlay;
    public Texture2D texApp;
    public Texture2D texShare;
    public Texture2D texHelp;    
    public Texture2D texMenuBG;
    public Texture2D texHelpBG;
    public Texture2D texInfo;
    public Texture2D texQuit;
    public Texture2D texYes;
    public Texture2D texNo;
    public Texture2D texLoading;
    public GameObject objectss;
    /// <summary>
    /// Set by the help button and read by OnGUI to draw the help overlay.
    /// </summary>
    public bool help2=false;
    public Texture helpscreen;
    public GUISkin guiSkin;
    public bool showHelp;
    public bool showLoadingScreen;

    bool istexHelpBG;
    bool istexQuit;
    public bool showMain = true;

    public AudioClip buttonClickSound;
    
    public float progress;
    
    public Texture2D backBtn;
    public Texture2D texDollar;
    
    /// <summary>
    /// Each of these tweened rectangles is both the animation target and the hit area its button
    /// uses in OnGUI.
    /// </summary>
    private LTRect playButton;
    private LTRect helpButton;
    private LTRect shareButton;
    private LTRect moreappsButton;

    public bool isQuit = false;

    public IEnumerator  Start ()
    {
        // Writing back the value read creates missing keys with 0 and leaves existing values
        // unchanged.
        PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash"));
        PlayerPrefs.Save();
        
        PlayerPrefs.SetInt("Map2Status",PlayerPrefs.GetInt("Map2Status"));
        PlayerPrefs.Save();
        
        PlayerPrefs.SetInt("Weapon2Status",PlayerPrefs.GetInt("Weapon2Status"));
        PlayerPrefs.Save();

        PlayerPrefs.SetInt("CurrentWeapon",PlayerPrefs.GetInt("CurrentWeapon"));
        PlayerPrefs.Save();

        progress = 0.0f;
        showHelp=false;
        istexHelpBG = false;
        istexQuit = false;
        showLoadingScreen = false;

        // Starting at x = -Screen.width puts each button fully off-screen to the left. Rows step
        // down by about 0.175 of the screen height.
        playButton = new LTRect(((Screen.width)*-1),(Screen.height*0.325f),(Screen.width*0.55f), (Screen.height*0.17f));
        helpButton = new LTRect(((Screen.width)*-1),(Screen.height*0.5f),(Screen.width*0.53f), (Screen.height*0.17f));
        shareButton = new LTRect(((Screen.width)*-1),(Screen.height*0.675f),(Screen.width*0.51f), (Screen.height*0.17f));
        moreappsButton = new LTRect(((Screen.width)*-1),(Screen.height*0.84f),(Screen.width*0.5f), (Screen.height*0.17f));

        // Only x is tweened, to 0. The target reuses the current y, so the button slides straight
        // across over 1 second.
        LeanTween.move(playButton,new Vector2((Screen.width)*0,playButton.rect.y),1f).setEase(LeanTweenType.easeOutQuad);
        
        // The 0.5-second waits against 1-second tweens make the slides overlap. The last button
        // starts at 1.5 s and lands at 2.5 s.
        yield return new WaitForSeconds(0.5f);
        
        LeanTween.move(helpButton,new Vector2((Screen.width)*0,helpButton.rect.y),1f).setEase(LeanTweenType.easeOutQuad);
        
        yield return new WaitForSeconds(0.5f);
        
        LeanTween.move(shareButton,new Vector2((Screen.width)*0,shareButton.rect.y),1f).setEase(LeanTweenType.easeOutQuad);
        
        yield return new WaitForSeconds(0.5f);
        
        LeanTween.move(moreappsButton,new Vector2((Screen.width)*0,moreappsButton.rect.y),1f).setEase(LeanTweenType.easeOutQuad);
        
    }

    public void  Update ()
    {
        // Quit is checked before help. Both flags were cleared in Start.
        if(Input.GetKeyDown(KeyCode.Escape)&&istexQuit)
        {
            Application.Quit();
        }

        if(Input.GetKeyDown(KeyCode.Escape)&&istexHelpBG)
        {
            showHelp=false;
            istexHelpBG =false;
        }

        //For Loading Progress Bar//
        if(showLoadingScreen)
        progress+=0.001f;
    } // End of Update

    public void  OnGUI ()
    {
        GUI.skin = guiSkin;
        
        if(showMain)
        {

            GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height),texMenuBG);
            GUI.DrawTexture(new Rect((Screen.width*0.3f),(Screen.height*0.025f),(Screen.width*0.4f), (Screen.height*0.2f)),texTitle);

            if(!isQuit)
            {
                // OnGUI runs several times per frame, once for each event type. Limiting this to
                // the Repaint pass flips the flag once per key press instead of several times.
                if(Input.GetKeyDown (KeyCode.Escape)&&!istexHelpBG&&Event.current.type==EventType.Repaint)
                {
                    showHelp=false;
                    istexQuit = !istexQuit;
                }

                //texture Btn//
                if(GUI.Button(playButton.rect, texPlay, guiSkin.customStyles[19])){
                    
                    // The tweens below run only until the scene switch replaces this object.
                    Application.LoadLevel(1);
                    print("yahoo");
                    // Fades the button out over 1 s, then a second tween delayed by 1 s fades it
                    // back in.
                    LeanTween.alpha(playButton,0,1f).setEase(LeanTweenType.easeOutQuad).setEase(LeanTweenType.easeOutBounce);
                    LeanTween.alpha(playButton,1,1f).setEase(LeanTweenType.easeOutQuad).setDelay(1.0f);
                    // Hides the whole main block, including the Share and more-apps buttons.
                    showMain = false;
                }
            } // End of If isQuit

            //Share
            if((GUI.Button(shareButton.rect, texShare, guiSkin.customStyles[19])))
                GameObject.Find("shares").SendMessage("myshare");

            //play moree btn//
            if(GUI.Button(moreappsButton.rect, texApp,  guiSkin.customStyles[19]))
                Application.OpenURL("https://play.google.com/store/apps/developer?id=IXRODOR");
        } // End of If showMain
     
        // This sits outside the showMain block, so the help button stays drawn and clickable even
        // when the main menu is hidden.
        if(GUI.Button(helpButton.rect, texHelp, guiSkin.customStyles[19]))
            help2 = true;
        if (help2)
        {
            GUI.DrawTexture(new Rect(Screen.width*0.05f,Screen.height*0.05f,Screen.width*0.9f,Screen.height*0.9f),helpscreen);
            // A transparent button covers the whole screen, so a tap anywhere on the overlay
            // reloads scene 0 and restarts the menu.
            if(GUI.Button(new Rect(((Screen.width*0)),((Screen.height*0)),((Screen.width)),((Screen.height))),"" ,guiSkin.customStyles[19]))
            {
                Application.LoadLevel(0);
                help2 = false;
            }
        }
        
    }  // End of OnGUI
    
    /// <summary>
    /// Shows the large activity indicator for 2 seconds, then stops it.
    /// </summary>
    public IEnumerator showLoading()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(2);
        Handheld.StopActivityIndicator();
    }
    
    public void  Main ()
    {
        // Forces the selected weapon to 1 and saves it right away.
        PlayerPrefs.SetInt("CurrentWeapon",1);
        PlayerPrefs.Save();
        StartCoroutine(showLoading());

        if(istexHelpBG)
            GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height),texHelpBG);

        if(!isQuit)
        {
            GUI.DrawTexture(new Rect((Screen.width*0.825f),(Screen.height*0),(Screen.width*0.075f),(Screen.height*0.1f)),texDollar);
            GUI.Label(new Rect((Screen.width*0.9f),(Screen.height*0.02f),(Screen.width*0.1f),(Screen.height*0.05f)),"0",guiSkin.customStyles[3]);
        }

        if(istexQuit && !istexHelpBG)
        {
            showMain = false;
            GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height),texQuit);
            // "No" closes the quit dialog and brings the main menu back. "Yes" exits the
            // application.
            if(GUI.Button(new Rect((Screen.width*0.2f),(Screen.height*0.4f),(Screen.width*0.25f),(Screen.height*0.25f)), texNo, guiSkin.customStyles[0]))
            {
                istexQuit = false;
                showMain = true;
            }
            if(GUI.Button(new Rect((Screen.width*0.6f),(Screen.height*0.4f),(Screen.width*0.25f),(Screen.height*0.25f)), texYes, guiSkin.customStyles[0]))
                Application.Quit();
        }
    }
}
